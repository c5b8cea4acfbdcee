/*
 * Runs a menu screen that keeps the device awake, quits on the Escape key and loads the
 * "NarutoLoading" scene. Before loading, it stores 1 (back to menu) or 2 (shop) in "NumeroDoLoad".
 */
using System;
using UnityEngine;

[Serializable]
public class ShopNaruto : MonoBehaviour
{
	public AudioSource soundPlay;

	public AudioSource soundBackTomenu;

	public bool paused;

	public GUITexture BacktoMenu;

	public GUITexture Shop;

	public virtual void Awake()
	{
		// Keeps the device screen on while this screen is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (BacktoMenu.HitTest(Input.mousePosition))
			{
				soundBackTomenu.Play();
				PlayerPrefs.SetInt("NumeroDoLoad", 1);
				Application.LoadLevel("NarutoLoading");
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (Shop.HitTest(Input.mousePosition))
			{
				soundPlay.Play();
				PlayerPrefs.SetInt("NumeroDoLoad", 2);
				Application.LoadLevel("NarutoLoading");
			}
		}
		int i = 0;
		// Touch input handles only the back button. It does so on the first frame of a touch and
		// plays no sound.
		Touch[] touches = Input.touches;
		for (int length = touches.Length; i < length; i++)
		{
			Touch touch = touches[i];
			if (touch.phase == TouchPhase.Began)
			{
				if (BacktoMenu.HitTest(touch.position))
				{
					PlayerPrefs.SetInt("NumeroDoLoad", 1);
					Application.LoadLevel("NarutoLoading");
				}
			}
		}
	}

	/// <summary>
	/// Time stops while the app is paused and returns to normal speed when it resumes.
	/// </summary>
	public virtual void OnApplicationPause(bool pauseStatus)
	{
		paused = pauseStatus;
		if (paused)
		{
			Time.timeScale = 0f;
		}
		else
		{
			Time.timeScale = 1f;
		}
	}

	public virtual void Main()
	{
	}
}
