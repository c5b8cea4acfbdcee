/*
 * Handles the result screen's two buttons. After a delay of tim seconds, a click on either one
 * plays a sound, stores the choice in NumeroDoLoad and opens the loading scene. Start also removes
 * the ads plugin object when the delay ends, and pausing the app stops game time.
 */
using UnityEngine;
using System.Collections;

public class ResultButtons : MonoBehaviour 
{	
	
	public AudioSource soundPlay;
	
	
	public bool paused;
	
	public GUITexture Play;
	
	public GUITexture BackToMenu;
	
	public bool ativado;
	
	public float tim;
	
	public GameObject ad;
	
	void Awake()
	{
		
		// The screen does not dim while this scene shows.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
	}
	
	IEnumerator Start ()	
	
	{
		ad = GameObject.Find ("GoogleMobileAdsPlugin");
		
		ativado = false;
		// Until this wait ends, ativado stays false and Update ignores both buttons.
		yield return new WaitForSeconds(tim);
		ativado = true;
		
		
		if(ad)
			Destroy (ad);
	}
	
	void Update ()
	
	{
		
		if ( Input.GetMouseButtonDown ( 0 ) && Play.HitTest ( Input.mousePosition ) && ativado) 
		{
		
			soundPlay.Play ();

			
		
			
			// Play stores 2 and the menu button stores 1.
			PlayerPrefs.SetInt("NumeroDoLoad",2);
			
			
			Application.LoadLevel ( "NarutoLoading" );
				
		}
		
	
		
		if (Input.GetMouseButtonDown (0) && BackToMenu.HitTest (Input.mousePosition) && ativado )
		{
			
			soundPlay.Play ();
		
			PlayerPrefs.SetInt("NumeroDoLoad",1);

			
			
			Application.LoadLevel ( "NarutoLoading" );
				
			
			
		}
		
		
	}
	
	void OnApplicationPause ( bool pauseStatus )
	{
		paused = pauseStatus;
		
		if(paused)
			Time.timeScale = 0;
		
		else
			Time.timeScale = 1;
		
	}
}
