// The host's part for the tests: a fresh scene, time and input before each test, and small
// helpers that build the objects a script looks up.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	static int slot;
	protected static readonly Vector3 Centre = new Vector3(400, 300, 0);

	protected Scene()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		slot = 0;
	}

	// Fills a script's empty public fields as its scene would: an object named after the field,
	// carrying the field's component (plain objects carry a renderer); screen elements apart.
	protected static T Fill<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			object v = f.GetValue(script);
			if (v != null && (!(v is Object) || (Object)v != null)) continue;
			v = Make(f.FieldType, f.Name);
			if (v != null) f.SetValue(script, v);
		}
		return script;
	}

	static object Make(Type t, string name)
	{
		if (t == typeof(Texture) || t == typeof(Material) || t == typeof(Mesh))
		{
			Object asset = (Object)Activator.CreateInstance(t);
			asset.name = name;
			return asset;
		}
		if (t == typeof(GameObject))
		{
			GameObject g = Obj(name);
			g.AddComponent<SkinnedMeshRenderer>();
			g.AddComponent<Rigidbody>();
			g.AddComponent<Animation>();
			return g;
		}
		if (!typeof(Component).IsAssignableFrom(t) || typeof(MonoBehaviour).IsAssignableFrom(t)) return null;
		GameObject o = Obj(name);
		if (t == typeof(Transform)) return o.transform;
		if (typeof(GUIElement).IsAssignableFrom(t))
		{
			o.transform.position = new Vector3(0.05f + 0.1f * (slot % 10), 0.05f + 0.1f * (slot / 10 % 10), 0f);
			o.transform.localScale = new Vector3(0.08f, 0.08f, 1f);
			slot++;
		}
		return Add(o, t);
	}

	protected static Component Add(GameObject o, Type t)
	{
		return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(o, null);
	}

	protected static Camera Cam(string name, float x)
	{
		Camera c = Obj(name).AddComponent<Camera>();
		c.transform.position = new Vector3(x, 0f, 0f);
		return c;
	}

	// A collider box 5 units in front of a camera at (x, 0, 0), under the screen's centre.
	protected static GameObject Box(string name, float x = 0f)
	{
		GameObject o = Obj(name);
		o.transform.position = new Vector3(x, 0f, 5f);
		o.AddComponent<Collider>();
		return o;
	}

	protected static GameObject Obj(string name, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		return o;
	}

	// A script as a scene holds it: its object stays inactive while the test fills its fields,
	// and Wake then runs its Awake.
	protected static T Asleep<T>(string name, string tag = "Untagged") where T : Component
	{
		GameObject o = Obj(name, tag);
		o.SetActive(false);
		return o.AddComponent<T>();
	}

	protected static T Wake<T>(T c) where T : Component
	{
		c.gameObject.SetActive(true);
		return c;
	}

	// The stage's objects that heroes and their specials look up by tag and name: a camera looking
	// down on the ground from 50 units up, the money and cooldown texts, the special button, the
	// heart bar and Derrota with its game-over script.
	protected static void Stage()
	{
		GameObject cam = Obj("Main Camera", "MainCamera");
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0f, 50f, 0f);
		cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
		Gui<GUIText>("Displaydinheiro", 0.9f, 0.9f, "Displaydinheiro");
		Gui<GUIText>("timermagia", 0.9f, 0.2f, "timermagia");
		Gui<GUITexture>("BotaoEspecial", 0.9f, 0.1f, "BotaoEspecial");
		Obj("vidabara", "vidabara");
		GameOverNaruto derrota = Asleep<GameOverNaruto>("Derrota");
		derrota.youFailed = Obj("youFailed");
		Wake(derrota);
	}

	// A hero as the stage spawns it, tagged Player, with its animation, collider, rigidbody and full
	// life (vida 3, as the inspector sets it); still asleep.
	protected static T Hero<T>() where T : MonoBehaviour { return (T)Hero(typeof(T)); }

	protected static MonoBehaviour Hero(Type type)
	{
		Stage();
		GameObject o = Obj("Player", "Player");
		o.SetActive(false);
		o.AddComponent<Animation>();
		o.AddComponent<Collider>();
		o.AddComponent<Rigidbody>();
		MonoBehaviour hero = (MonoBehaviour)Add(o, type);
		if (type.GetField("vida") != null) type.GetField("vida").SetValue(hero, 3);
		return Kit(hero);
	}

	// Fills a hero's or a special's fields, its prefabs first: the second special button and its
	// timer, found later by their "(Clone)" names, and the cooldown text tagged timermagia.
	protected static T Kit<T>(T script, string button = "SegundoBotaoEspecial") where T : Component
	{
		Prefab<GUITexture>(script, "BotaoEspecial2gb", button);
		Prefab<GUIText>(script, "timermagiaMadaragb", "TimermagiaMadara");
		Prefab<GUIText>(script, "timermagiagb", "timermagia").tag = "timermagia";
		return Fill(script);
	}

	protected static GameObject Prefab<T>(Component script, string field, string name) where T : Component
	{
		GameObject p = Host.Prefab(name);
		p.transform.localScale = new Vector3(0.05f, 0.05f, 1f);
		p.AddComponent<T>();
		FieldInfo f = script.GetType().GetField(field);
		if (f != null) f.SetValue(script, p);
		return p;
	}

	protected static GameObject Tagged(string name, string tag)
	{
		GameObject o = Obj(name, tag);
		o.AddComponent<Collider>();
		o.AddComponent<Rigidbody>();
		return o;
	}

	// The screen point over a spot on the ground.
	protected static Vector3 Over(float x, float z) { return Camera.main.WorldToScreenPoint(new Vector3(x, 0f, z)); }

	// A screen element centred at (x, y) in viewport units, 0.05 wide and high.
	protected static T Gui<T>(string name, float x, float y, string tag = "Untagged") where T : GUIElement
	{
		GameObject o = Obj(name, tag);
		o.transform.position = new Vector3(x, y, 0f);
		o.transform.localScale = new Vector3(0.05f, 0.05f, 1f);
		return o.AddComponent<T>();
	}

	protected static Vector3 On(GUIElement e)
	{
		Vector3 p = e.transform.position;
		return new Vector3(p.x * Screen.width, p.y * Screen.height, 0f);
	}

	protected static void Tap(GUIElement e) { Host.Click(On(e)); }
	protected static void Touch(GUIElement e) { Host.Touch(On(e), TouchPhase.Began); }
}
