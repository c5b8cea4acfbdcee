/*
 * Loads the scene chosen by whichever loading flag is set, one second after the object starts
 * updating. It also keeps the screen awake and freezes game time while the application is paused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class loading : MonoBehaviour
{
	public bool paused;

	public bool loadingMenu;

	public bool loadingFase;

	public bool loadingMainmenu;

	public bool loadingSurvival;

	public bool loadingMenuDeEscolha;

	public virtual void Awake()
	{
		// The screen never dims while this object exists.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// A new Load coroutine starts every frame, and the first to finish its wait loads the
		// scene. If several flags are set, the first true one in the order below loads first.
		StartCoroutine_Auto(Load());
	}

	public virtual System.Collections.IEnumerator Load()
	{
		if (loadingMenu)
		{
			yield return new WaitForSeconds(1f);
			Application.LoadLevel("Menu");
		}
		if (loadingFase)
		{
			yield return new WaitForSeconds(1f);
			Application.LoadLevel("Fase");
		}
		if (loadingMainmenu)
		{
			yield return new WaitForSeconds(1f);
			Application.LoadLevel("MainMenu");
		}
		if (loadingSurvival)
		{
			yield return new WaitForSeconds(1f);
			Application.LoadLevel("Survival");
		}
		if (loadingMenuDeEscolha)
		{
			yield return new WaitForSeconds(1f);
			Application.LoadLevel("MenuDeEscolha");
		}
	}

	public virtual void OnApplicationPause(bool pauseStatus)
	{
		paused = pauseStatus;
		if (paused)
		{
			// At a timeScale of 0, WaitForSeconds stops counting, so a pending load waits until
			// the application resumes.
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
