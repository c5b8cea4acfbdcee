using UnityEngine;
using Xunit;

public class StageTests : Scene
{
	static GameObject Enemy(string name)
	{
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
			for (int n = 0; n <= 10; n += 7)
			{
				Host.Reset();
				PlayerPrefs.SetInt("NumPlayerSelecionado", n);
				MonoBehaviour spawner = (MonoBehaviour)Add(Asleep<Transform>("spawn").gameObject, kind);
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
		Assert.Equal(10, PlayerPrefs.GetInt("QuantEnemies"));
		Host.Run(2.9f);
		Assert.Equal(0, Host.Count("enemyPrefabs(Clone)"));
		Host.Run(0.2f);
		Assert.Equal(1, Host.Count("enemyPrefabs(Clone)"));
		Host.Run(30f);
		Assert.Equal(10, Host.Count("enemyPrefabs(Clone)"));

		Host.Reset();
		Wake(Spawner<spanwPointTime>(6));
		Wake(Spawner<SpawnPointTimeSpeciais>(6));
		Host.Run(125f);
		Assert.Equal(40, PlayerPrefs.GetInt("QuantEnemies"));
		Assert.Equal(40 + 7, Host.Count("enemyPrefabs3(Clone)"));

		Host.Reset();
		Wake(Spawner<SpawnPointTimeSpeciais>(2));
		Host.Run(40f);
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
		Assert.Equal(0, PlayerPrefs.GetInt("inimigosmortos"));
		Host.Run(3f);
		Assert.Equal(5, Host.Count("enemyPrefabs(Clone)")); // one wave, not one per frame
		Assert.Equal(5, PlayerPrefs.GetInt("QuantEnemies"));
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
		GameObject last = Obj("last", "Enemy");
		Host.Run(1f);
		Assert.Equal(0, Host.Count("enemyPrefabs(Clone)"));
		Object.Destroy(last);
		Host.Run(3f);
		Assert.Equal(20, Host.Count("enemyPrefabs(Clone)"));
		Assert.Equal(20, PlayerPrefs.GetInt("QuantEnemies"));
	}
}
