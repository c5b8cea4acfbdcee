// Stand-in for the Unity engine: its static services (Input, Time, Screen, Application, PlayerPrefs,
// Physics, Debug, Gizmos, GUI), coroutine instructions, enums and attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum KeyCode { None = 0, Escape = 27 }
	public enum ScaleMode { StretchToFill }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction { }

	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.mousePosition; } }
		public static bool GetMouseButtonDown(int button) { return Host.mouseDown.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return Host.mouseUp.Contains(button); }
		public static bool GetMouseButton(int button) { return Host.mouseHeld.Contains(button); }
		public static bool GetButton(string buttonName) { return Host.buttonsHeld.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return Host.buttonsDown.Contains(buttonName); }
		public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
		public static Vector3 acceleration { get { return Host.acceleration; } }
		public static int touchCount { get { return Host.touches.Count; } }
		public static Touch[] touches { get { return Host.touches.ToArray(); } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
	}

	public static class Time
	{
		internal static float unscaledDelta = 0.02f;
		public static float time { get; internal set; }
		public static float deltaTime { get { return unscaledDelta * timeScale; } }
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Only the name is recorded in this stub; no scene objects are destroyed or loaded, unlike
		/// Unity, which replaces the scene.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			LoadLevel(levelName);
			return new AsyncOperation();
		}
		public static void OpenURL(string url) { Host.openedURLs.Add(url); }
		public static void Quit() { Host.quitAsked = true; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// In this stub only int values are kept, in memory for this process alone; Unity writes
		/// them to disk and also stores floats and strings.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return ints.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Physics
	{
		static readonly HashSet<int> ignored = new HashSet<int>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			int key = Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2);
			if (ignore) ignored.Add(key); else ignored.Remove(key);
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return ignored.Contains(Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2));
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool any = false;
			foreach (Collider c in Host.Colliders())
			{
				RaycastHit h;
				if (c.Raycast(ray, out h, maxDistance) && (!any || h.distance < hitInfo.distance)) { hitInfo = h; any = true; }
			}
			return any;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			List<Collider> found = new List<Collider>();
			foreach (Collider c in Host.Colliders())
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Touches(position, radius)) found.Add(c);
			return found.ToArray();
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public sealed class GUIStyle { }
	public sealed class GUILayoutOption { }

	public static class GUI
	{
		// True when the mouse went down this frame inside the rectangle (GUI space: y from the top).
		public static bool Button(Rect position, string text)
		{
			// Unity's button reports a click when the mouse is released over it and also draws the
			// button; this stub answers on the press and draws nothing.
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Host.drawn.Add(new KeyValuePair<Rect, Texture>(position, image));
		}
	}

	public static class GUILayout
	{
		public static void Box(string text, params GUILayoutOption[] options) { Host.boxes.Add(text); }
	}

	public static class GUIUtility
	{
		public static int hotControl;
	}
}
