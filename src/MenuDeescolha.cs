/*
 * Keeps the screen awake and quits on Escape. Each touch that begins on Missions loads
 * LoadingMenu, and each one that begins on Survival loads LoadingSurvival. A pause stops
 * time-scaled motion by setting timeScale to 0, and resuming sets it back to 1.
 */
using UnityEngine;

[System.Serializable]
public class MenuDeescolha : MonoBehaviour {
	public bool paused;
	public GUIText Missions;
	public GUIText Survival;
	
	
	public virtual void Awake () {
		// The screen does not sleep while a mode is chosen.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.Quit();
		}

		for (int i = 0, count = Input.touches.Length; i < count; i++) {
			var touch = Input.touches[i];
				if(touch.phase == TouchPhase.Began && Missions.HitTest(touch.position))
				{
				Application.LoadLevel("LoadingMenu");
				}

			if(touch.phase == TouchPhase.Began && Survival.HitTest(touch.position))
			{
				Application.LoadLevel("LoadingSurvival");
			}
		}
	}

    public virtual void OnApplicationPause(bool pauseStatus) {
		this.paused = pauseStatus;
		if(paused)
			Time.timeScale = 0;
		else
			Time.timeScale = 1;
	}

}
