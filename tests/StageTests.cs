/*
 * Tests the stage flow: spawning the selected hero, the enemy spawners for mission and survival
 * stages, the win and kill counters, the results screen, the heart bar and the camera shake.
 * Spawner<T> sets the stage number, fills each enemy array the type declares with one Enemy-tagged
 * prefab named after that field, and gives one spawn point. Clones can then be counted by name per
 * array. Progress is read back from PlayerPrefs keys such as QuantEnemies, inimigosmortos and
 * High, and from GUI texts.
 */
using UnityEngine;
using Xunit;

public class StageTests : Scene
{
	static GameObject Enemy(string name)
	{
		// Enemy prefabs carry the Enemy tag.
		GameObject p = Host.Prefab(name);
		p.tag = "Enemy";
		return p;
	}

	// C1
	[Fact]
	public void SpawnersInstantiateTheSelectedHeroAndNoneForZero()
	{
		foreach (System.Type kind in new[] { typeof(SpawnSelectedPlayers), typeof(SpawnselectedPlayersResult) })
		{
			// n takes 0, then 7. A 0 must spawn nothing, and 7 must spawn only P7, at the
			// spawner's (4,0,2).
			for (int n = 0; n <= 10; n += 7)
			{
				Host.Reset();
				PlayerPrefs.SetInt("NumPlayerSelecionado", n);
				MonoBehaviour spawner = (MonoBehaviour)Add(Asleep<Transform>("spawn").gameObject, kind);
				// Player1 to Player10 get the prefabs P1 to P10 by reflection.
				for (int i = 1; i <= 10; i++) kind.GetField("Player" + i).SetValue(spawner, Host.Prefab("P" + i));
				spawner.transform.position = new Vector3(4f, 0f, 2f);
				Wake(spawner);
				Host.Frame();
				Assert.Equal(n == 7 ? 1 : 0, Host.Count("P7(Clone)"));
				Assert.Equal(0, Host.Count("P1(Clone)") + Host.Count("P10(Clone)"));
				if (n == 7) Assert.Equal(new Vector3(4f, 0f, 2f), GameObject.Find("P7(Clone)").transform.position);
			}
		}
	}

	static T Spawner<T>(int stage) where T : MonoBehaviour
	{
		PlayerPrefs.SetInt("NumeroDaFase", stage);
		T s = Fill(Asleep<T>("spawner"));
		// Only the enemy arrays the type declares are filled, each with one prefab named after its
		// field, so every clone shows which array it came from.
		foreach (string f in new[] { "enemyPrefabs", "enemyPrefabs2", "enemyPrefabs3", "enemyPrefabs4", "enemyPrefabs5" })
			if (typeof(T).GetField(f) != null) typeof(T).GetField(f).SetValue(s, new[] { Enemy(f) });
		typeof(T).GetField("spawnPoints").SetValue(s, new[] { Obj("point").transform });
		return s;
	}

	// C2
	[Fact]
	public void MissionSpawnersSpawnTheirStagesEnemiesOverTime()
	{
		Wake(Spawner<spanwPointTime>(2));
		Host.Frame(2);
		// Stage 2 sets the enemy total to 10 at once. The first enemy comes between 2.9 and 3.1
		// seconds, and 30 seconds more bring all 10.
		Assert.Equal(10, PlayerPrefs.GetInt("QuantEnemies"));
		Host.Run(2.9f);
		Assert.Equal(0, Host.Count("enemyPrefabs(Clone)"));
		Host.Run(0.2f);
		Assert.Equal(1, Host.Count("enemyPrefabs(Clone)"));
		Host.Run(30f);
		Assert.Equal(10, Host.Count("enemyPrefabs(Clone)"));

		Host.Reset();
		Wake(Spawner<spanwPointTime>(6));
		// On stage 6 both spawners run together. After 125 seconds the total is 40, and between
		// them the third array has 40 + 7 clones.
		Wake(Spawner<SpawnPointTimeSpeciais>(6));
		Host.Run(125f);
		Assert.Equal(40, PlayerPrefs.GetInt("QuantEnemies"));
		Assert.Equal(40 + 7, Host.Count("enemyPrefabs3(Clone)"));

		Host.Reset();
		Wake(Spawner<SpawnPointTimeSpeciais>(2));
		Host.Run(40f);
		// On stage 2 the special spawner spawns nothing from the first two arrays over 40 seconds.
		Assert.Equal(0, Host.Count("enemyPrefabs(Clone)") + Host.Count("enemyPrefabs2(Clone)"));
	}

	// C3
	[Fact]
	public void SurvivalSpawnersStartAWaveAtTheirKillCountsOrWhenNoEnemyIsLeft()
	{
		PlayerPrefs.SetInt("inimigosmortos", 12);
		SurvivalSpawnPoint survival = Spawner<SurvivalSpawnPoint>(1);
		survival.amountEnemies = 5;
		survival.yieldTimeMin = survival.yieldTimeMax = 0.5f;
		survival.Spawnbool = survival.Spawnbool2 = true;
		Wake(survival);
		// Waking resets the saved kill count from 12 to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("inimigosmortos"));
		Host.Run(3f);
		Assert.Equal(5, Host.Count("enemyPrefabs(Clone)")); // one wave, not one per frame
		Assert.Equal(5, PlayerPrefs.GetInt("QuantEnemies"));
		// 49 kills start no second wave. 50 start a wave of 5 from the second array, while the
		// first array stays at 5.
		PlayerPrefs.SetInt("inimigosmortos", 49);
		Host.Run(1f);
		Assert.Equal(0, Host.Count("enemyPrefabs2(Clone)"));
		PlayerPrefs.SetInt("inimigosmortos", 50);
		Host.Run(3f);
		Assert.Equal(5, Host.Count("enemyPrefabs2(Clone)"));
		Assert.Equal(5, Host.Count("enemyPrefabs(Clone)"));

		Host.Reset();
		SpawnMasterNaruto master = Fill(Spawner<SpawnMasterNaruto>(1));
		master.yieldTimeMin = master.yieldTimeMax = 0.1f;
		Wake(master);
		// The master spawner waits while an Enemy-tagged object remains, and destroying the last
		// one starts its wave.
		GameObject last = Obj("last", "Enemy");
		Host.Run(1f);
		Assert.Equal(0, Host.Count("enemyPrefabs(Clone)"));
		Object.Destroy(last);
		Host.Run(0.15f);
		Object.Destroy(GameObject.Find("enemyPrefabs(Clone)")); // the wave's first enemy falls at once
		Host.Run(3f);
		Assert.Equal(19, Host.Count("enemyPrefabs(Clone)"));
		// 20 spawned, less the one destroyed, leaves 19, while QuantEnemies holds the wave's 20.
		Assert.Equal(20, PlayerPrefs.GetInt("QuantEnemies"));
	}

	// C4
	[Fact]
	public void MissionIsWonWhenNoEnemyIsLeftAndTheKillsAreCounted()
	{
		PlayerPrefs.SetInt("NumeroDaFase", 3);
		PlayerPrefs.SetInt("QuantEnemies", 2);
		Contarinimigos count = Fill(Asleep<Contarinimigos>("voceganhou"));
		Wake(count);
		Assert.False(count.voceSobreviveu.active);
		GameObject left = Obj("ninja", "Enemy");
		// Two kill messages meet the stage's total of 2, but the win waits while an Enemy-tagged
		// object still exists.
		count.SendMessage("QuantEnemies");
		count.SendMessage("QuantEnemies");
		Host.Run(2f);
		Assert.Equal(2, count.enemiesmortos);
		Assert.False(count.voceSobreviveu.active);
		Object.Destroy(left);
		Host.Frame(2);
		Assert.True(count.voceSobreviveu.active);
		// The win shows at once, but the level load comes about 1.6 seconds later.
		Assert.Null(Application.loadedLevelName);
		Host.Run(1.6f);
		Assert.Equal("LoadingMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MissionIsNotWonBeforeEnoughKills()
	{
		PlayerPrefs.SetInt("QuantEnemies", 3);
		Contarinimigos count = Wake(Fill(Asleep<Contarinimigos>("voceganhou")));
		// One kill out of three gives no win and no load.
		count.SendMessage("QuantEnemies");
		Host.Run(2f);
		Assert.False(count.voceSobreviveu.active);
		Assert.Null(Application.loadedLevelName);
	}

	// C5
	[Fact]
	public void SurvivalCounterShowsTheKillsAndKeepsTheHighScore()
	{
		PlayerPrefs.SetInt("High", 3);
		SurvivalContarinimigos count = Wake(Fill(Asleep<SurvivalContarinimigos>("voceganhou")));
		Assert.Equal("3", count.Highinimigosmortoscontador.text);
		// Three kills only tie the high score of 3, so it stays. The fourth raises it to 4 and
		// saves 4 to inimigosmortos.
		for (int i = 0; i < 3; i++) count.SendMessage("QuantEnemies");
		Host.Frame();
		Assert.Equal("3", count.inimigosmortoscontador.text);
		Assert.Equal(3, PlayerPrefs.GetInt("High"));
		count.SendMessage("QuantEnemies");
		Host.Frame();
		Assert.Equal("4", count.inimigosmortoscontador.text);
		Assert.Equal(4, PlayerPrefs.GetInt("High"));
		Assert.Equal(4, PlayerPrefs.GetInt("inimigosmortos"));
	}

	// C6
	[Fact]
	public void ResultsCountTheKillsUpSaveTheHighScoreAndShowTheCoins()
	{
		PlayerPrefs.SetInt("inimigosmortos", 30);
		PlayerPrefs.SetInt("High", 10);
		PlayerPrefs.SetInt("Dinheiro", 77);
		Gui<GUIText>("coins", 0.9f, 0.9f, "Displaydinheiro");
		ResultInimigosCoin result = Wake(Fill(Asleep<ResultInimigosCoin>("result")));
		Obj("hero").AddComponent<Animation>().gameObject.AddComponent<Resultscreenanmimation>();
		Obj("madara").AddComponent<Animation>().gameObject.AddComponent<resultscreenanimationMadara>();
		Assert.Equal("10", result.Highinimigosmortoscontador.text);
		Host.Run(0.5f);
		// The kill count rises from 0 to 30 over about a second: 13 to 17 at 0.5 seconds and 30 by
		// 1.1.
		Assert.InRange(int.Parse(result.inimigosmortoscontador.text), 13, 17);
		Host.Run(0.6f);
		Assert.Equal("30", result.inimigosmortoscontador.text);
		// 30 beats the saved 10, so High becomes 30.
		Assert.Equal(30, PlayerPrefs.GetInt("High"));
		Assert.Equal("77", GameObject.Find("coins").guiText.text);
		Assert.True(GameObject.Find("hero").animation.IsPlaying("rigAction"));
		Assert.True(GameObject.Find("madara").animation.IsPlaying("ParadoMadara"));
	}

	// C7
	[Fact]
	public void HeartBarMakesItsHeartsAndShowsTheLife()
	{
		vida1 bar = Asleep<vida1>("bar");
		bar.Quantcoracao = 5;
		bar.textura = new Texture { name = "empty" };
		bar.textura1 = new Texture { name = "full" };
		GameObject heart = Host.Prefab("coracao");
		bar.coracaoprefab = heart.AddComponent<GUITexture>();
		vidat buttons = bar.gameObject.AddComponent<vidat>();
		buttons.vidac = bar;
		PlayerPrefs.SetInt("VIDA", 2);
		Wake(bar);
		Host.Frame();
		string[] shown = new string[5];
		for (int i = 0; i < 5; i++) shown[i] = GameObject.Find("coracaoClone" + i).guiTexture.texture.name;
		// VIDA 2 fills the first two of the five hearts.
		Assert.Equal(new[] { "full", "full", "empty", "empty", "empty" }, shown);
		// Heart 4 sits at x 0.15.
		Assert.Equal(0.15f, GameObject.Find("coracaoClone4").transform.position.x, 3);
		PlayerPrefs.SetInt("VIDA", 0);
		Host.Frame();
		Assert.Equal("empty", GameObject.Find("coracaoClone0").guiTexture.texture.name);
		// A click at this point, worked out from the screen size, adds a sixth heart named
		// coracaoClone5.
		Host.Click(new Vector3(Screen.width / 1.5f + 50f, Screen.height - (Screen.height / 4f + Screen.width / 10 + 12f), 0f));
		Host.Frame();
		Assert.NotNull(GameObject.Find("coracaoClone5"));
	}

	// C8
	[Fact]
	public void ShakeJittersTheCameraThenItComesToRest()
	{
		GameObject cam = Obj("Main Camera", "MainCamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<shake>();
		cam.transform.position = new Vector3(0f, 50f, 0f);
		Host.Frame();
		Camera.main.SendMessage("Shake");
		Host.Frame();
		// The shake moves the camera on the next frame. After 70 more frames it stays put, within
		// 0.01 of where it started.
		Assert.NotEqual(new Vector3(0f, 50f, 0f), cam.transform.position);
		Host.Frame(70);
		Vector3 rest = cam.transform.position;
		Host.Frame(5);
		Assert.Equal(rest, cam.transform.position);
		Assert.True(Vector3.Distance(rest, new Vector3(0f, 50f, 0f)) < 0.01f);
	}
}
