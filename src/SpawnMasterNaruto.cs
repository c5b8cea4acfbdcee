/*
 * Spawns enemy waves. Each frame it counts objects tagged "Enemy". After it has seen at least one
 * enemy, it starts a coroutine once none are left, and that coroutine spawns amountEnemies random
 * prefabs at random spawn points, one after each random delay.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SpawnMasterNaruto : MonoBehaviour
{
	public Transform[] spawnPoints;

	public GameObject[] enemyPrefabs;

	public int amountEnemies;

	public float yieldTimeMin;

	public float yieldTimeMax;

	public int inimigosmortos;

	public Transform Mira;

	public GameObject[] enemies;

	public int ac;

	public bool Spawnbool;

	public bool spawnando;

	public SpawnMasterNaruto()
	{
		amountEnemies = 20;
	}

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
		// Publishes the wave size every frame, so other scripts can read it under "QuantEnemies".
		PlayerPrefs.SetInt("QuantEnemies", amountEnemies);
		enemies = GameObject.FindGameObjectsWithTag("Enemy");
		int i = 0;
		while (i < enemies.Length)
		{
			ac = i;
			if (i == 0)
			{
				Spawnbool = true;
			}
			i++;
		}
		if (Spawnbool)
		{
			// A wave starts only when Spawnbool is already set, no enemies are present and the
			// last wave has finished spawning. Clearing Spawnbool here keeps the next frame from
			// starting a second wave.
			if (i == 0 && !spawnando)
			{
				StartCoroutine(Spawn());
				Spawnbool = false;
				Debug.Log("IIIIIIIIIINNNNNNNNNNNNNNVVVVVVk");
			}
		}
	}

	public virtual IEnumerator Spawn()
	{
		Spawnbool = false;
		// spawnando stays true until the last enemy of the wave is created, which blocks a new
		// wave while this one is still spawning.
		spawnando = true;
		for (int i = 0; i < amountEnemies; i++)
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(yieldTimeMin, yieldTimeMax));
			// Random.Range with int arguments excludes the upper bound, so the index runs from 0
			// to Length - 1.
			GameObject enemyPrefab = enemyPrefabs[UnityEngine.Random.Range(0, enemyPrefabs.Length)];
			Transform spawnPoint = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
			// Every enemy takes Mira's rotation, not the spawn point's.
			UnityEngine.Object.Instantiate(enemyPrefab, spawnPoint.position, Mira.rotation);
		}
		spawnando = false;
	}

	public virtual void Main()
	{
	}
}
