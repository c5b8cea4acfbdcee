/*
 * Drives the menu, loading, pause and game-over scripts on bare objects, with screen elements
 * placed at fixed viewport spots. Tap clicks the mouse and Touch begins a touch at an element's
 * centre in screen pixels. Host records the loaded level name, quit requests and opened addresses,
 * and the asserts read these back. Each class's constructor, inherited from Scene, resets Host and
 * clears PlayerPrefs. Host.Reset inside a fact gives the next part an empty scene with no level
 * loaded.
 */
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
		// A touch at (10, 10) misses Touchinhere and must load nothing.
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
		// OnApplicationPause is called directly: true sets timeScale to 0 and false sets it back
		// to 1.
		menu.OnApplicationPause(true);
		Assert.Equal(0f, Time.timeScale);
		menu.OnApplicationPause(false);
		Assert.Equal(1f, Time.timeScale);
	}
}

public class MenuFlowTests : Scene
{
	// A2
	[Fact]
	public void ModeSelectLoadsMissionsOrSurvivalAndEscapeQuits()
	{
		MenuDeescolha m = Obj("Menu").AddComponent<MenuDeescolha>();
		m.Missions = Gui<GUIText>("Missions", 0.3f, 0.5f);
		m.Survival = Gui<GUIText>("Survival", 0.7f, 0.5f);
		Touch(m.Missions);
		Host.Frame();
		// Each touched text loads its own loading level.
		Assert.Equal("LoadingMenu", Application.loadedLevelName);
		Touch(m.Survival);
		Host.Frame();
		Assert.Equal("LoadingSurvival", Application.loadedLevelName);
		Host.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.True(Host.quitAsked);
	}

	// A3
	[Fact]
	public void MainMenuPlayAndShopSaveTheLoadNumberByMouseAndTouch()
	{
		// The two sounds sit on different objects, so each isPlaying check reflects only its own
		// button.
		MenuNaruto m = Obj("Menu").AddComponent<MenuNaruto>();
		m.soundPlay = m.gameObject.AddComponent<AudioSource>();
		m.soundShop = Obj("shop sound").AddComponent<AudioSource>();
		m.Play = Gui<GUITexture>("Play", 0.5f, 0.6f);
		m.Shop = Gui<GUITexture>("Shop", 0.5f, 0.4f);
		m.Quit = Gui<GUITexture>("Quit", 0.5f, 0.2f);
		// Mouse taps and touches must both save the same numbers: 2 for Play and 3 for Shop.
		Tap(m.Play);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("NumeroDoLoad"));
		Assert.Equal("NarutoLoading", Application.loadedLevelName);
		Assert.True(m.soundPlay.isPlaying);
		Tap(m.Shop);
		Host.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("NumeroDoLoad"));
		Assert.True(m.soundShop.isPlaying);
		Touch(m.Play);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("NumeroDoLoad"));
		Touch(m.Shop);
		Host.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("NumeroDoLoad"));
		Assert.False(Host.quitAsked);
		// Quit asks the host to quit.
		Tap(m.Quit);
		Host.Frame();
		Assert.True(Host.quitAsked);
	}

	// A4
	[Fact]
	public void ShopBackToMenuAndShopSaveTheirLoadNumbersAndShopButtonsBackLoadsMenu()
	{
		ShopNaruto s = Obj("Shop").AddComponent<ShopNaruto>();
		s.soundPlay = s.gameObject.AddComponent<AudioSource>();
		// One AudioSource serves both sounds.
		s.soundBackTomenu = s.soundPlay;
		s.BacktoMenu = Gui<GUITexture>("BacktoMenu", 0.1f, 0.9f);
		s.Shop = Gui<GUITexture>("ShopBtn", 0.9f, 0.9f);
		Tap(s.BacktoMenu);
		Host.Frame();
		// BacktoMenu saves 1 and loads NarutoLoading. The shop button saves 2.
		Assert.Equal(1, PlayerPrefs.GetInt("NumeroDoLoad"));
		Assert.Equal("NarutoLoading", Application.loadedLevelName);
		Tap(s.Shop);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("NumeroDoLoad"));

		ShopButtons b = Obj("Buttons").AddComponent<ShopButtons>();
		b.Back = Gui<GUITexture>("Back", 0.5f, 0.1f);
		Tap(b.Back);
		Host.Frame();
		// The Back button loads "menu" directly, with no loading screen.
		Assert.Equal("menu", Application.loadedLevelName);
	}

	// A5
	[Fact]
	public void StageSelectWrapsThroughSevenStagesAndShowsGoalAndCost()
	{
		SelectStagae s = Obj("Select").AddComponent<SelectStagae>();
		s.BotaoProximaFase = Gui<GUITexture>("next", 0.9f, 0.5f);
		s.BotaoFaseAnterior = Gui<GUITexture>("prev", 0.1f, 0.5f);
		s.Jogar = Gui<GUITexture>("Jogar", 0.5f, 0.2f);
		s.BotaoMainMenu = Gui<GUITexture>("MainMenu", 0.5f, 0.9f);
		s.NumeroDaFaseText = Gui<GUIText>("n", 0.5f, 0.5f);
		s.MisaoTexto = Gui<GUIText>("goal", 0.5f, 0.6f);
		s.MoedasParaAbrirFase = Gui<GUIText>("cost", 0.5f, 0.7f);
		// With PlayerPrefs empty, the first frame sets the stage number to 7.
		Host.Frame();
		Assert.Equal(7, s.NumeroDaFase);
		// Next from 7 wraps to 1, then goes to 2, each with its goal text.
		Tap(s.BotaoProximaFase);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("NumeroDaFase"));
		Assert.Equal("Defeat 3 enemies", s.MisaoTexto.text);
		Tap(s.BotaoProximaFase);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("NumeroDaFase"));
		Assert.Equal("Defeat 10 enemies", s.MisaoTexto.text);
		Assert.Equal("5", s.MoedasParaAbrirFase.text);
		// Previous twice from 2 gives 1, then wraps back to 7, whose cost reads 350.
		Tap(s.BotaoFaseAnterior);
		Host.Frame();
		Tap(s.BotaoFaseAnterior);
		Host.Frame();
		Assert.Equal(7, PlayerPrefs.GetInt("NumeroDaFase"));
		Assert.Equal("350", s.MoedasParaAbrirFase.text);
		// The number text catches up one frame after the change.
		Host.Frame();
		Assert.Equal("7", s.NumeroDaFaseText.text);
		Tap(s.Jogar);
		Host.Frame();
		Assert.Equal("Loading", Application.loadedLevelName);
		Tap(s.BotaoMainMenu);
		Host.Frame();
		Assert.Equal("LoadingMainMenu", Application.loadedLevelName);
	}

	// A6
	[Fact]
	public void SocialButtonsOpenTheirOwnAddresses()
	{
		string[] names = { "botaoyou", "botaoFace", "botaoTwit", "socialY", "socialF", "socialT" };
		// i % 3 puts the six elements in three columns at x 0.2, 0.5 and 0.8, all at y 0.1. Each
		// "botao" element therefore shares its spot with a "social" one, so three touches reach
		// both scripts and open six addresses.
		for (int i = 0; i < names.Length; i++) Gui<GUITexture>(names[i], 0.2f + 0.3f * (i % 3), 0.1f);
		Obj("a").AddComponent<Socialbutoes>();
		Obj("b").AddComponent<socialButoesNaruto>();
		foreach (string n in new[] { "botaoyou", "botaoFace", "botaoTwit" })
		{
			Touch(GameObject.Find(n).guiTexture);
			Host.Frame();
		}
		Assert.Equal(6, Host.openedURLs.Count);
		Assert.Contains("youtube.com", Host.openedURLs[0]);
		Assert.Contains("youtube.com", Host.openedURLs[1]);
		Assert.Contains("facebook.com", Host.openedURLs[2]);
		Assert.Contains("twitter.com", Host.openedURLs[5]);
		// The two scripts' YouTube addresses differ.
		Assert.NotEqual(Host.openedURLs[0], Host.openedURLs[1]);
	}
}

public class LoadingAndPauseTests : Scene
{
	// A7
	[Fact]
	public void LoadingScreensLoadTheirLevelAfterOneSecond()
	{
		loading l = Obj("l").AddComponent<loading>();
		l.loadingSurvival = true;
		// Nothing loads at 0.9 s. By 1.1 s the survival level has loaded.
		Host.Run(0.9f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Survival", Application.loadedLevelName);

		Host.Reset();
		Obj("s").AddComponent<LoadingSyvedorNaruto>();
		Host.Run(1.1f);
		Assert.Equal("MenuNaruto", Application.loadedLevelName);

		// The saved NumeroDoLoad of 1, 2 or 3 picks the level at index n - 1.
		string[] levels = { "MenuNaruto", "FasedeJogo", "Shop1" };
		for (int n = 1; n <= 3; n++)
		{
			Host.Reset();
			PlayerPrefs.SetInt("NumeroDoLoad", n);
			Obj("n").AddComponent<LoadingNaruto>();
			Host.Run(0.9f);
			Assert.Null(Application.loadedLevelName);
			Host.Run(0.2f);
			Assert.Equal(levels[n - 1], Application.loadedLevelName);
			Host.Reset();
			// Host.Reset leaves PlayerPrefs alone, so loadingNew reads the same number and loads
			// at once, on its first frame.
			Obj("new").AddComponent<loadingNew>();
			Host.Frame();
			Assert.Equal(levels[n - 1], Application.loadedLevelName);
		}
	}

	[Fact]
	public void LoadingTexturesCycleAndTheLoaderDestroysItsObject()
	{
		loadingtexturesanim a = Obj("anim").AddComponent<loadingtexturesanim>();
		a.guii = a.gameObject.AddComponent<GUITexture>();
		for (int i = 0; i < 14; i++) a.textures[i] = new Texture { name = "t" + i };
		// With 14 textures at 0.1 s each, 0.35 s shows t3. At 1.45 s the index reaches 14 and
		// wraps to t0.
		a.timrun = 0.1f;
		Host.Frame();
		Assert.Equal("t0", a.guii.texture.name);
		Host.Run(0.35f);
		Assert.Equal("t3", a.guii.texture.name);
		Host.Run(1.1f);
		Assert.Equal("t0", a.guii.texture.name);

		DestruiraoLodear d = Obj("d").AddComponent<DestruiraoLodear>();
		// Only the component is destroyed, yet two frames later no object named d remains.
		Object.Destroy(d);
		Host.Frame(2);
		Assert.Null(GameObject.Find("d"));
	}

	// A8
	[Fact]
	public void PauseStopsTimeAfterATenthResumeRestoresAndBackToMenuLoads()
	{
		GameObject player = Obj("Player", "Player");
		HashiramaMoviment hero = player.AddComponent<HashiramaMoviment>();
		// The pause script stays asleep until its fields are set. On waking, its window is hidden.
		pause p = Asleep<pause>("pause");
		p.soundPause = p.soundResume = p.gameObject.AddComponent<AudioSource>();
		p.listener = p.gameObject.AddComponent<AudioListener>();
		p.BotaoPause = Gui<GUITexture>("BotaoPause", 0.9f, 0.9f);
		p.Resume = Gui<GUITexture>("Resume", 0.5f, 0.6f);
		p.BackToMenu = Gui<GUITexture>("BackToMenu", 0.5f, 0.4f);
		p.Pausedtext = Obj("Pausedtext");
		p.JanelaPaused = Obj("JanelaPaused");
		Wake(p);
		Assert.False(p.JanelaPaused.active);
		Tap(p.BotaoPause);
		// The tap sets the hero's GUI lock at once, but time only stops after a tenth of a second.
		Host.Frame();
		Assert.True(hero.tocandoemGUIs);
		Assert.Equal(1f, Time.timeScale);
		Host.Run(0.12f);
		Assert.Equal(0f, Time.timeScale);
		// While paused the listener is off. Resume turns it back on, restores time and hides the
		// window.
		Assert.False(p.listener.enabled);
		Assert.True(p.JanelaPaused.active && p.Resume.gameObject.active);
		Tap(p.Resume);
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(p.listener.enabled);
		Assert.False(p.JanelaPaused.active);
		Tap(p.BotaoPause);
		Host.Run(0.2f);
		// Back to menu saves 1, loads NarutoLoading and sets timeScale to 1 again.
		Tap(p.BackToMenu);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("NumeroDoLoad"));
		Assert.Equal("NarutoLoading", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Object.Destroy(player); // the hero has fallen: the pause still works
		Host.Frame();
		Tap(p.BotaoPause);
		Host.Run(0.12f);
		Assert.Equal(0f, Time.timeScale);
	}

	// A9
	[Fact]
	public void GoCueRunsAtHalfSpeedThenShowsGoThenNormalSpeed()
	{
		FaseComcoGO f = Obj("GO").AddComponent<FaseComcoGO>();
		f.Goo = f.gameObject.AddComponent<AudioSource>();
		f.go = f.gameObject.AddComponent<GUITexture>();
		Host.Frame();
		// The first frame halves timeScale and hides GO. By 0.52 s GO shows and its sound plays,
		// and by 1.02 s GO is hidden and time runs at 1.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(f.go.enabled);
		Host.Run(0.52f);
		Assert.True(f.go.enabled);
		Assert.True(f.Goo.isPlaying);
		Host.Run(0.5f);
		Assert.False(f.go.enabled);
		Assert.Equal(1f, Time.timeScale);
	}

	// A10
	[Fact]
	public void GameOverShowsTheLostTextThenLoadsTheLevelForTheMode()
	{
		GameOver g = Asleep<GameOver>("Derrota");
		g.voceperdeu = Obj("voceperdeu");
		// In mission mode the lost text shows at once. The level is not loaded at 1.4 s, and
		// LoadingMenu has loaded by 1.6 s.
		g.mission = true;
		Wake(g);
		Assert.False(g.voceperdeu.active);
		GameObject.Find("Derrota").SendMessage("Perdeu");
		Assert.True(g.voceperdeu.active);
		Host.Run(1.4f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("LoadingMenu", Application.loadedLevelName);

		Host.Reset();
		GameOverNaruto n = Asleep<GameOverNaruto>("Derrota");
		n.youFailed = Obj("youFailed");
		// In survival the level loads within 3.1 s, and timeScale is back to 1.
		n.Survival = true;
		Wake(n).SendMessage("Perdeu");
		Assert.True(n.youFailed.active);
		Host.Run(3.1f);
		Assert.Equal("NarutoLoadingAD", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void GameOverNarutoWithNoModeOnlySlowsTime()
	{
		GameOverNaruto n = Asleep<GameOverNaruto>("Derrota");
		n.youFailed = Obj("youFailed");
		// With neither mode set, nothing loads within 3.1 s and timeScale stays at 0.5.
		Wake(n).SendMessage("Perdeu");
		Host.Run(3.1f);
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(0.5f, Time.timeScale);
	}

	// A11
	[Fact]
	public void ResultButtonsWaitTimThenDestroyTheAdAndLoad()
	{
		// The ads object is found by its name.
		GameObject ad = Obj("GoogleMobileAdsPlugin");
		ResultButtons r = Asleep<ResultButtons>("Result");
		r.soundPlay = r.gameObject.AddComponent<AudioSource>();
		r.Play = Gui<GUITexture>("Play", 0.3f, 0.2f);
		r.BackToMenu = Gui<GUITexture>("BackToMenu", 0.7f, 0.2f);
		r.tim = 1f;
		Wake(r);
		// A tap before tim has elapsed loads nothing. Once tim passes, the ads object is destroyed
		// and Play works.
		Tap(r.Play);
		Host.Frame();
		Assert.Null(Application.loadedLevelName);
		Assert.True(ad);
		Host.Run(1.05f);
		Assert.False(ad);
		Tap(r.Play);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("NumeroDoLoad"));
		Assert.Equal("NarutoLoading", Application.loadedLevelName);
		// BackToMenu saves 1.
		Tap(r.BackToMenu);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("NumeroDoLoad"));
	}
}
