/*
 * Shows voceperdeu when Perdeu runs, then after 1.5 s halves time scale and loads LoadingMenu for
 * mission or MenuDeEscolha for Survival.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour {


	public GameObject voceperdeu;
	
	public bool mission;
	public bool Survival;
	
	public void Awake(){
		voceperdeu.active = false;
		// Undoes any earlier slow-down.
		Time.timeScale = 1;
	}
	
	void Update(){
				
	}
				IEnumerator Perdeu () {
					voceperdeu.active = true;
					yield return new WaitForSeconds(1.5f);
					Time.timeScale = 0.5f;
					if (mission)		
					Application.LoadLevel("LoadingMenu");
					if (Survival)
					Application.LoadLevel("MenuDeEscolha");
							}
}
