/*
 * Keeps the screen awake, opens a fixed social page whenever a touch begins on one of three icon
 * textures, and freezes game time while the application is paused.
 */
using UnityEngine;

public class Socialbutoes : MonoBehaviour {
	public bool paused;
	
	public GUITexture youtubeicon;
	public GUITexture facebookicon;
	public GUITexture twittericon;
	
	
	public void Awake () {
		
		// The screen stays on.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// Icons are looked up by object name, which replaces any values set in the inspector.
		youtubeicon = GameObject.Find("botaoyou").guiTexture;
		facebookicon = GameObject.Find("botaoFace").guiTexture;
		twittericon = GameObject.Find("botaoTwit").guiTexture;
	
	
	}
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
			foreach(Touch touch in Input.touches)
		{
		   // Only the first frame of a touch counts, so holding a finger opens the page once.
		   if (touch.phase == TouchPhase.Began && youtubeicon.HitTest(touch.position))
				Application.OpenURL("https://www.youtube.com/user/SyvedorGamesVideos/videos");
		  
		   if (touch.phase == TouchPhase.Began && facebookicon.HitTest(touch.position))
			  Application.OpenURL("http://www.facebook.com/pages/Syvedor-Games/359285457509502");
		   	 
		   	 if (touch.phase == TouchPhase.Began && twittericon.HitTest(touch.position))
			   Application.OpenURL("https://twitter.com/SyvedorGames");
		   
		  
		}
	}
	
	void OnApplicationPause (bool pauseStatus) {
		paused = pauseStatus;
		if (paused)
			Time.timeScale = 0;
	
		else
			Time.timeScale = 1;
	 }
}
