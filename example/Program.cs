// The start: does the engine's part for the title screen. It makes the MainMenu object and its
// "Touchinhere" text, runs frames, feeds one touch on that text and prints the level the game loads.
using System;
using UnityEngine;

static class Program
{
	static int Main()
	{
		GameObject text = new GameObject("Touchinhere");
		text.transform.position = new Vector3(0.5f, 0.3f, 0f);
		text.transform.localScale = new Vector3(0.4f, 0.1f, 1f);
		GUIText touchinhere = text.AddComponent<GUIText>();
		touchinhere.text = "Touch in here";

		MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		menu.Touchinhere = touchinhere;
		Host.Frame(3);

		Host.Touch(new Vector2(0.5f * Screen.width, 0.3f * Screen.height), TouchPhase.Began);
		Host.Frame();

		Console.WriteLine("Loaded level: " + Application.loadedLevelName);
		return Application.loadedLevelName == "LoadingMenuDeEscolha" ? 0 : 1;
	}
}
