using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	// A1
	[Fact]
	public void TitleScreenTouchLoadsModeSelectEscapeQuitsAndPauseStopsTime()
	{
		MainMenu menu = Obj("MainMenu").AddComponent<MainMenu>();
		menu.Touchinhere = Gui<GUIText>("Touchinhere", 0.5f, 0.3f);
		Host.Touch(new Vector2(10, 10), TouchPhase.Began);
		Host.Frame();
		Assert.Null(Application.loadedLevelName);
		Touch(menu.Touchinhere);
		Host.Frame();
		Assert.Equal("LoadingMenuDeEscolha", Application.loadedLevelName);
		Assert.False(Host.quitAsked);
		Host.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.True(Host.quitAsked);
		menu.OnApplicationPause(true);
		Assert.Equal(0f, Time.timeScale);
		menu.OnApplicationPause(false);
		Assert.Equal(1f, Time.timeScale);
	}
}
