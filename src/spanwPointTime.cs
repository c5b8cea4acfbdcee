/*
 * Spawns enemies for the phase stored under the PlayerPrefs key NumeroDaFase. Awake reads the
 * phase, Update sets count and delays for phases 1 to 7 every frame and stores the count under
 * QuantEnemies, and Spawn, started in Start, waits 3 s and then instantiates that many enemies at
 * random spawn points with Mira's rotation. Phases up to 2, 3 to 5 and 6 to 7 draw from the first,
 * second and third prefab array; higher phases spawn nothing.
 */
using UnityEngine;
using System.Collections;

public class spanwPointTime : MonoBehaviour {
	public Transform[]  spawnPoints ;
	public GameObject[]  enemyPrefabs ;
	public GameObject[]  enemyPrefabs2 ;
	public GameObject[]  enemyPrefabs3 ;
	public int amountEnemies = 20;
	public float yieldTimeMin;
	public float yieldTimeMax;
	public Transform Mira;
	public int numerodafase;
	public GameObject enemy2;
	
	
	void Start (){
		
		StartCoroutine("Spawn");
		
	}
	
	
	void Awake(){
		numerodafase = PlayerPrefs.GetInt("NumeroDaFase");
	}
	void Update (){
	// Stored before the table below, so the first frame saves the Inspector value.
	PlayerPrefs.SetInt("QuantEnemies", amountEnemies);
	
	if (numerodafase == 1){
		amountEnemies = 3;
		yieldTimeMin = 3;
		yieldTimeMax = 3;
	}
	if (numerodafase == 2){
		amountEnemies = 10;
		yieldTimeMin = 3;
		yieldTimeMax = 3;
	}	
	if (numerodafase == 3){
		amountEnemies = 15;
		yieldTimeMin = 3;
		yieldTimeMax = 3;
	}
	if (numerodafase == 4){
		amountEnemies = 20;
		yieldTimeMin = 3;
		yieldTimeMax = 3;
	}
	if (numerodafase == 5){
		amountEnemies = 30;
		yieldTimeMin = 3;
		yieldTimeMax = 3;
	}
	if (numerodafase == 6){
		amountEnemies = 40;
		yieldTimeMin = 3;
		yieldTimeMax = 3;
	}
    // The only phase with a spread: float Random.Range gives 2 to 3 seconds.
    if (numerodafase == 7)
    {
        amountEnemies = 50;
        yieldTimeMin = 2;
        yieldTimeMax = 3;
    }
    }
	
	IEnumerator Spawn (){
		// By then Update has applied the phase's count and delays.
		yield return new WaitForSeconds(3);
		
	
	if (numerodafase <= 2){
       for (int i = 0; i < amountEnemies; i++)
        {
            // Integer Random.Range excludes the max, so any index is valid; an empty array makes
            // this throw.
            GameObject toSpawn = enemyPrefabs[Random.Range(0, enemyPrefabs.Length)];
            Transform spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
            Instantiate(toSpawn, spawnPoint.position, Mira.rotation);
            yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
        }
	}
    if (numerodafase > 2 && numerodafase < 6)
    {
        for (int i = 0; i < amountEnemies; i++)
        {
            GameObject toSpawn = enemyPrefabs2[Random.Range(0, enemyPrefabs2.Length)];
            Transform spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
            Instantiate(toSpawn, spawnPoint.position, Mira.rotation);
            yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
        }
    }

    if (numerodafase > 5 && numerodafase < 8)
{
    for (int i = 0; i < amountEnemies; i++)
        {
            GameObject toSpawn = enemyPrefabs3[Random.Range(0, enemyPrefabs3.Length)];
            Transform spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
            Instantiate(toSpawn, spawnPoint.position, Mira.rotation);
            yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
        }




	}
	}
	
	void  Main (){}
}
