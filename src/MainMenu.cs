/*
 * Keeps the screen awake, quits on Escape and loads LoadingMenuDeEscolha when a touch begins on
 * the Touchinhere text.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {
	public bool paused;
	public GUIText Touchinhere;
	
	public virtual void Awake () {
		// The screen stays on on this menu.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.Quit();
		}

		for (int i = 0, count = Input.touches.Length; i < count; i++) {
			var touch = Input.touches[i];
				if(touch.phase == TouchPhase.Began && Touchinhere.HitTest(touch.position))
				{
				Application.LoadLevel("LoadingMenuDeEscolha");
				}
		}
}

    /// <summary>
    /// A pause stops time-scaled motion by setting timeScale to 0, and resuming sets it back to 1.
    /// </summary>
    public virtual void OnApplicationPause(bool pauseStatus) {
				this.paused = pauseStatus;
				if(paused)
					Time.timeScale = 0;
				else
					Time.timeScale = 1;
		}
}
