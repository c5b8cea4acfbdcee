/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs at fixed positions on Start, then
 * finds the spawned copies by name to cache their GUITexture and GUIText.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
[Serializable]
public class changemina : MonoBehaviour
{
	public bool shop;
	public GUITexture BotaoEspecial2;
	public GameObject BotaoEspecial2gb;
	public GUIText timermagiaMadara;
	public GameObject timermagiaMadaragb;


	public virtual void Start()
	{

		Instantiate (BotaoEspecial2gb, new Vector3(0.9491805f, 0.3f, 0), transform.rotation);
		Instantiate (timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation);
		// Instantiate adds "(Clone)" to copy names, and these lookups depend on that; Find returns
		// null when no match exists, and .guiText would then throw.
		timermagiaMadara = GameObject.Find ("TimermagiaMadara(Clone)").guiText;
		BotaoEspecial2 = GameObject.Find ("SegundoBotaoEspecial(Clone)").guiTexture;
	}

	public virtual void Update()
	{
		
	}

	public virtual void Main()
	{
	}
}
