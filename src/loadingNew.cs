/*
 * Reads NumeroDoLoading from PlayerPrefs and loads one scene asynchronously: 1 loads MenuNaruto, 2
 * FasedeJogo and 3 Shop1. Any other value, including 0 from a missing key, loads nothing.
 */
using UnityEngine;
using System.Collections;

public class loadingNew : MonoBehaviour {

	public int NumeroDoLoading;

	void Start () {
		NumeroDoLoading = PlayerPrefs.GetInt("NumeroDoLoad");
		StartCoroutine(Load());
	}

	IEnumerator Load (){
		if(NumeroDoLoading == 1)
		{
			
			AsyncOperation async = Application.LoadLevelAsync("MenuNaruto");
			// Yielding the AsyncOperation resumes the coroutine only once loading finishes.
			yield return async;
			Debug.Log("Loading complete");
		}

		if(NumeroDoLoading == 2)
		{
				AsyncOperation async = Application.LoadLevelAsync("FasedeJogo");
				yield return async;
				Debug.Log("Loading complete");
		}
		
				
		if(NumeroDoLoading == 3)
		{
			AsyncOperation async = Application.LoadLevelAsync("Shop1");
			yield return async;
			Debug.Log("Loading complete");
			
		}
		
	}

}
