// The host's part for the tests: a fresh scene, time and input before each test, and small
// helpers that build the objects a script looks up.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	protected Scene()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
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

	// A screen element centred at (x, y) in viewport units, 0.1 wide and high.
	protected static T Gui<T>(string name, float x, float y, string tag = "Untagged") where T : GUIElement
	{
		GameObject o = Obj(name, tag);
		o.transform.position = new Vector3(x, y, 0f);
		o.transform.localScale = new Vector3(0.1f, 0.1f, 1f);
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
