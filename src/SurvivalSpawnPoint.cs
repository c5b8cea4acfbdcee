/*
 * Spawns enemies in waves at random spawn points, one every yieldTimeMin to yieldTimeMax seconds,
 * each facing Mira's rotation. Awake resets the stored kill count and Start runs the first wave.
 * Update reads the kill count that SurvivalContarinimigos stores under "inimigosmortos". When the
 * count is exactly 0, 50, 100, 200 or 300 and that wave's Spawnbool flag is set, it starts Spawn
 * again. Spawn checks the same count and flag to pick the prefab array, and each flag is cleared
 * so a wave starts at most once. A wave only runs if its flag was set true before play.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class SurvivalSpawnPoint : MonoBehaviour
{
	public Transform[] spawnPoints;

	public GameObject[] enemyPrefabs;

	public GameObject[] enemyPrefabs2;

	public GameObject[] enemyPrefabs3;

	public GameObject[] enemyPrefabs4;

	public GameObject[] enemyPrefabs5;

	public int amountEnemies;

	public float yieldTimeMin;

	public float yieldTimeMax;

	public Transform Mira;

	public int numerodafase;

	public int Niveldosurvival;

	public GameObject enemy2;

	public bool Spawnbool;

	public bool Spawnbool2;

	public bool Spawnbool3;

	public bool Spawnbool4;

	public bool Spawnbool5;

	public int inimigosmortos;

	public SurvivalSpawnPoint()
	{
		// Twenty enemies per wave unless the inspector sets another count.
		amountEnemies = 20;
	}

	public virtual void Start()
	{
		StartCoroutine_Auto(Spawn());
	}

	public virtual void Awake()
	{
		PlayerPrefs.SetInt("inimigosmortos", 0);
	}

	public virtual void Update()
	{
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
		// Published every frame so the kill counter can compare kills against the wave size.
		PlayerPrefs.SetInt("QuantEnemies", amountEnemies);
		// numerodafase is not loaded here, so it must be set on the component: level 333 gives
		// 9999 enemies per wave, one every 5 to 7 seconds.
		if (numerodafase == 333)
		{
			amountEnemies = 9999;
			yieldTimeMin = 5;
			yieldTimeMax = 7;
		}
		// Spawn clears Spawnbool as the first wave begins, so only one first wave runs.
		if (inimigosmortos == 0)
		{
			if (Spawnbool)
			{
				StartCoroutine_Auto(Spawn());
			}
		}
		// The match is exact, so a wave starts only on a frame that sees the count at exactly 50.
		if (inimigosmortos == 50)
		{
			if (Spawnbool2)
			{
				StartCoroutine_Auto(Spawn());
				Spawnbool2 = false;
				Debug.Log("OOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO");
			}
		}
		if (inimigosmortos == 100)
		{
			if (Spawnbool3)
			{
				StartCoroutine_Auto(Spawn());
				Spawnbool3 = false;
				Debug.Log("OOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO000000000000000000000000000000000000");
			}
		}
		if (inimigosmortos == 200)
		{
			if (Spawnbool4)
			{
				StartCoroutine_Auto(Spawn());
				Spawnbool4 = false;
			}
		}
		if (inimigosmortos == 300)
		{
			if (Spawnbool5)
			{
				StartCoroutine_Auto(Spawn());
				Spawnbool5 = false;
			}
		}
	}

	public virtual System.Collections.IEnumerator Spawn()
	{
		// The count and flags are read again inside the coroutine, so the wave that runs is the
		// one matching when Spawn is called. The loops read amountEnemies on each pass, so
		// changing it lengthens or shortens a running wave.
		if (inimigosmortos == 0 && Spawnbool)
		{
			Spawnbool = false;
			for (int i = 0; i < amountEnemies; i++)
			{
				// The float overload of Random.Range can return either bound. With 2 and 4 each
				// enemy appears 2 to 4 seconds after the previous one, and the first appears after
				// one such delay.
				yield return new WaitForSeconds(UnityEngine.Random.Range(yieldTimeMin, yieldTimeMax));
				// The int overload excludes its upper bound, so the index runs from 0 to Length -
				// 1. An empty array leaves no valid index.
				GameObject prefab = enemyPrefabs[UnityEngine.Random.Range(0, enemyPrefabs.Length)];
				Transform point = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
				Instantiate(prefab, point.position, Mira.rotation);
			}
		}
		if (inimigosmortos == 50 && Spawnbool2)
		{
			for (int i = 0; i < amountEnemies; i++)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(yieldTimeMin, yieldTimeMax));
				GameObject prefab = enemyPrefabs2[UnityEngine.Random.Range(0, enemyPrefabs2.Length)];
				Transform point = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
				Instantiate(prefab, point.position, Mira.rotation);
				Spawnbool2 = false;
			}
		}
		if (inimigosmortos == 100 && Spawnbool3)
		{
			for (int i = 0; i < amountEnemies; i++)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(yieldTimeMin, yieldTimeMax));
				GameObject prefab = enemyPrefabs3[UnityEngine.Random.Range(0, enemyPrefabs3.Length)];
				Transform point = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
				Instantiate(prefab, point.position, Mira.rotation);
				Spawnbool3 = false;
			}
		}
		if (inimigosmortos == 200 && Spawnbool4)
		{
			for (int i = 0; i < amountEnemies; i++)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(yieldTimeMin, yieldTimeMax));
				GameObject prefab = enemyPrefabs4[UnityEngine.Random.Range(0, enemyPrefabs4.Length)];
				Transform point = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
				Instantiate(prefab, point.position, Mira.rotation);
				Spawnbool4 = false;
			}
		}
		if (inimigosmortos == 300 && Spawnbool5)
		{
			for (int i = 0; i < amountEnemies; i++)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(yieldTimeMin, yieldTimeMax));
				GameObject prefab = enemyPrefabs5[UnityEngine.Random.Range(0, enemyPrefabs5.Length)];
				Transform point = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
				Instantiate(prefab, point.position, Mira.rotation);
				Spawnbool5 = false;
			}
		}
	}

	public virtual void Aumentaniveldosurvival()
	{
		Niveldosurvival++;
	}

	public virtual void Main()
	{
	}
}
