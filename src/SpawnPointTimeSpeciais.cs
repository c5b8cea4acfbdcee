/*
 * Spawns enemies for the special phases: Awake reads the phase from PlayerPrefs, Update sets the
 * count and delay range for that phase, and Spawn waits three seconds before placing the enemies
 * one by one at random points.
 */
using UnityEngine;
using System.Collections;

public class SpawnPointTimeSpeciais : MonoBehaviour {

	public Transform[] spawnPoints;
	
	public GameObject[] enemyPrefabs;
	public GameObject[] enemyPrefabs2;
	public GameObject[] enemyPrefabs3;
	
	public int amountEnemies = 20;
	
	public float yieldTimeMin, yieldTimeMax;
	
	public Transform Mira;
	
	public int numerodafase;
	
	public GameObject enemy2;
	
	void Start(){
		StartCoroutine(Spawn());
	}
	
	void Awake(){
		numerodafase = PlayerPrefs.GetInt("NumeroDaFase");
	
	}
	/// <summary>
	/// This runs again every frame, and the Spawn loop reads amountEnemies on each pass, so phase 4
	/// gives five enemies, each after a 2 to 5 second wait.
	/// </summary>
	void Update(){
		if(numerodafase == 3)
			amountEnemies = 4;
			
		if(numerodafase == 4){
			amountEnemies = 5;
			yieldTimeMin = 2;
			yieldTimeMax = 5;
		}
		
		if(numerodafase == 5){
			amountEnemies = 6;
			yieldTimeMin = 2;
			yieldTimeMax = 5;
		}
		if(numerodafase == 6){
			amountEnemies = 7;
			yieldTimeMin = 2;
			yieldTimeMax = 5;
		}
		if(numerodafase == 7){
			amountEnemies = 8;
			yieldTimeMin = 2;
			yieldTimeMax = 5;
		}
	
	}
	
	IEnumerator Spawn () {
		yield return new WaitForSeconds(3);
		
		// Phases 3 to 5 use enemyPrefabs2, phases 6 and 7 use enemyPrefabs3, and any other phase
		// spawns nothing.
		if(numerodafase > 2 && numerodafase < 6){
				
		for (int i=0; i<amountEnemies; i++) {
		yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
	
		GameObject prefab = enemyPrefabs2[Random.Range(0, enemyPrefabs2.Length)];
		Transform point = spawnPoints[Random.Range(0, spawnPoints.Length)];
		
		// Every enemy takes Mira's rotation.
		Instantiate(prefab, point.position, Mira.rotation);
		
		}
		}
		if (numerodafase > 5 && numerodafase < 8){
		for (int i=0; i<amountEnemies; i++) {
		yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
	
		GameObject prefab = enemyPrefabs3[Random.Range(0, enemyPrefabs3.Length)];
		Transform point = spawnPoints[Random.Range(0, spawnPoints.Length)];
		
		Instantiate(prefab, point.position, Mira.rotation);
		
		}
		
		}
	
		}
}
