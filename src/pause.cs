/*
 * Runs a pause menu from clicks on GUITextures. A pause-button press tells the player through
 * TocandoGUIs, plays a sound and starts StopAudio, which 0.1 s later freezes time, mutes the
 * listener and shows the window; pressing the button again or Resume undoes this, and BackToMenu
 * also stores NumeroDoLoad and loads another level.
 */
using UnityEngine;
using System.Collections;

public class pause : MonoBehaviour
	{
	public AudioSource soundResume;
	public AudioSource soundPause;
    public AudioListener listener;
    public bool paused;
	public GUITexture BotaoPause;
	public GameObject Pausedtext;
	public GameObject JanelaPaused;
	public GUITexture BackToMenu;
	public GUITexture Resume;
	public GameObject Player;
	
	
	/// <summary>
	/// The menu parts start hidden; StopAudio shows them.
	/// </summary>
	void Awake (){
		Pausedtext.active = false;
		JanelaPaused.active = false;
		BackToMenu.active = false;
		Resume.active = false;
		
	}


	
	void Start () {
		
	}
	
	void Update () {
		// Looked up every frame because the player can be destroyed; after that, the buttons work
		// without telling it.
		Player = GameObject.FindGameObjectWithTag("Player");
		
		// The else-if keeps one click from pausing and unpausing at once.
		if (Input.GetMouseButtonDown(0) && BotaoPause.HitTest(Input.mousePosition) && !paused)
			{
			if (Player != null) Player.SendMessage("TocandoGUIs",SendMessageOptions.DontRequireReceiver);
			
			    paused = true;
			    soundPause.Play();
			StartCoroutine(StopAudio());
			    }

	        else if (Input.GetMouseButtonDown(0) && BotaoPause.HitTest(Input.mousePosition) && paused == true)
			{
				if (Player != null) Player.SendMessage("TocandoGUIs",SendMessageOptions.DontRequireReceiver);
				paused = false;
			    listener.enabled = true;
			   soundPause.Play();
			    Time.timeScale = 1;
			Pausedtext.active = false;
			JanelaPaused.active = false;
			BackToMenu.active = false;
			Resume.active = false;
		}
			if (Input.GetMouseButtonDown(0) && Resume.HitTest(Input.mousePosition) && paused == true)
		     {
				if (Player != null) Player.SendMessage("TocandoGUIs",SendMessageOptions.DontRequireReceiver);
				 paused = false;
			     listener.enabled = true;
			     soundResume.Play();
			     Time.timeScale = 1;
			Pausedtext.active = false;
			JanelaPaused.active = false;
			BackToMenu.active = false;
			Resume.active = false;
		}
		// Time.timeScale outlasts a level load, so the resets after LoadLevel keep the next level
		// from starting frozen.
		if (Input.GetMouseButtonDown(0) && BackToMenu.HitTest(Input.mousePosition) && paused == true)
		{
				PlayerPrefs.SetInt("NumeroDoLoad", 1);
        Application.LoadLevel("NarutoLoading");
				 paused = false;
			    listener.enabled = true;
			    soundResume.Play();
			    Time.timeScale = 1;
			Pausedtext.active = false;
			JanelaPaused.active = false;
			BackToMenu.active = false;
			Resume.active = false;
		}
	}

	
	/// <summary>
	/// Time still runs during this wait, so the pause sound starts before the listener is disabled.
	/// </summary>
	IEnumerator StopAudio (){
	yield return new WaitForSeconds(0.1f);
	// A second press within the 0.1 s has unpaused already.
	if (!paused) yield break;
	    listener.enabled = false;
	    Time.timeScale = 0;
	Pausedtext.active = true;
	JanelaPaused.active = true;
	BackToMenu.active = true;
	Resume.active = true;
	}
	
	void  Main (){}
}
