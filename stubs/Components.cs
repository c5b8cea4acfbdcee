// Stand-in for the Unity engine: the built-in components (Collider, Rigidbody, Renderer, Material,
// Animation, AudioSource, AudioListener, GUIText, GUITexture, Camera) and Collision.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		// An axis-aligned box at the transform, its size the localScale.
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 c = transform.position, h = transform.localScale * 0.5f;
			if (Touches(ray.origin, 0f)) return false; // a ray that starts inside a collider does not hit it
			float tmin = 0f, tmax = maxDistance;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - Math.Abs(h.x), c.y - Math.Abs(h.y), c.z - Math.Abs(h.z) };
			float[] hi = { c.x + Math.Abs(h.x), c.y + Math.Abs(h.y), c.z + Math.Abs(h.z) };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tmin = Math.Max(tmin, t1);
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			hitInfo.collider = this;
			hitInfo.distance = tmin;
			hitInfo.point = ray.GetPoint(tmin);
			return true;
		}

		internal bool Touches(Vector3 p, float radius)
		{
			Vector3 c = transform.position, h = transform.localScale * 0.5f;
			float dx = Math.Max(Math.Abs(p.x - c.x) - Math.Abs(h.x), 0f);
			float dy = Math.Max(Math.Abs(p.y - c.y) - Math.Abs(h.y), 0f);
			float dz = Math.Max(Math.Abs(p.z - c.z) - Math.Abs(h.z), 0f);
			return dx * dx + dy * dy + dz * dz <= radius * radius;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		// A force applied for one physics step (ForceMode.Force).
		public void AddForce(Vector3 force) { velocity += force * (Time.fixedDeltaTime / mass); }
	}

	public class Texture : Object { }
	public class Mesh : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		// Seen by an enabled camera: in front of it and inside its view.
		public bool isVisible
		{
			get
			{
				if (!enabled || !gameObject.activeInHierarchy) return false;
				foreach (GameObject o in Host.objects.ToArray())
				{
					Camera cam = o.camera;
					if (cam == null || !cam.enabled || !o.activeInHierarchy) continue;
					Vector3 v = cam.WorldToViewportPoint(transform.position);
					if (v.z > 0f && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f) return true;
				}
				return false;
			}
		}
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh;
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public int layer;
		public WrapMode wrapMode;
	}

	// Clips play per layer: playing one stops the others on its layer, as Unity's Play does.
	public class Animation : Behaviour
	{
		internal readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal readonly HashSet<string> playing = new HashSet<string>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool Play(string animation)
		{
			int layer = this[animation].layer;
			playing.RemoveWhere(n => this[n].layer == layer);
			playing.Add(animation);
			return true;
		}
		public void CrossFade(string animation) { Play(animation); }
		public void Stop(string name) { playing.Remove(name); }
		public bool IsPlaying(string name) { return playing.Contains(name); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Behaviour { }

	public class GUIElement : Behaviour
	{
		// The element covers a screen rectangle centred on its position, in viewport units.
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 c = transform.position, s = transform.localScale;
			float x = screenPosition.x / Screen.width, y = screenPosition.y / Screen.height;
			return Math.Abs(x - c.x) <= Math.Abs(s.x) / 2f && Math.Abs(y - c.y) <= Math.Abs(s.y) / 2f;
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	// A plain perspective camera at its transform.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Host.objects.ToArray())
				{
					Camera c = o.camera;
					if (c != null && c.enabled && o.activeInHierarchy && o.tag == "MainCamera") return c;
				}
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 local = new Vector3((2f * v.x - 1f) * v.z * TanHalf * Aspect, (2f * v.y - 1f) * v.z * TanHalf, v.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			if (Math.Abs(l.z) < 1e-6f) return new Vector3(0.5f, 0.5f, 0f);
			return new Vector3((l.x / (l.z * TanHalf * Aspect) + 1f) / 2f, (l.y / (l.z * TanHalf) + 1f) / 2f, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z)); }
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			return new Ray(near, near - transform.position);
		}
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public Collision(Collider collider, ContactPoint[] contacts)
		{
			this.collider = collider;
			this.contacts = contacts;
		}
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.rigidbody; } }
	}
}
