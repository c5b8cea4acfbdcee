/*
 * Ends a won level: once no Enemy-tagged objects remain and the kill count reaches the stored
 * enemy quantity, it shows voceSobreviveu, waits 1.5 s, then loads LoadingMenu at half speed.
 */
using UnityEngine;
using System.Collections;

public class Contarinimigos : MonoBehaviour {
	public GUIText voceSobreviveu;
	public int numerodafase;
	
	public int enemiesmortos;
	public int Quntidadesinimigos;
	
	public void Awake(){
		voceSobreviveu.active = false;
		enemiesmortos = 0;
		numerodafase = PlayerPrefs.GetInt("NumeroDaFase");
		Quntidadesinimigos = PlayerPrefs.GetInt("QuantEnemies");
	}

	void Update () {
	print(GameObject.FindGameObjectsWithTag("Enemy").Length);
	 if(GameObject.FindGameObjectsWithTag("Enemy").Length == 0 && numerodafase == PlayerPrefs.GetInt("NumeroDaFase") && enemiesmortos >= PlayerPrefs.GetInt("QuantEnemies")){
		 StartCoroutine(YouSurvived());
		}
	}
		
	/// <summary>
	/// Counts one kill per call; the win check compares this count with QuantEnemies.
	/// </summary>
	public void QuantEnemies(){
		enemiesmortos++;
	
	}	
		
	IEnumerator YouSurvived(){
		voceSobreviveu.active = true;
		yield return new WaitForSeconds(1.5f);
		Time.timeScale = 0.5f;
		Application.LoadLevel("LoadingMenu");
	}
}
