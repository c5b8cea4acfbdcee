/*
 * Spawns the special-button and timer prefabs at fixed positions when the object starts, then
 * finds their clones by name to keep their GUI components.
 */
using UnityEngine;

[System.Serializable]
public class ChangeNeJ : MonoBehaviour 
{  
    public bool t;
 public GUITexture BotaoEspecial2;
	public GameObject BotaoEspecial2gb;
	public GUIText timermagiaMadara;
	public GameObject timermagiaMadaragb;

 void Start()
	{
	Instantiate (BotaoEspecial2gb,new Vector3 (0.9491805f,0.3f,0), transform.rotation);
	Instantiate(timermagiaMadaragb, new Vector3(0.9191992f,0.2815399f,0.9975295f), transform.rotation);
	// Unity names spawned copies with a "(Clone)" suffix, so these lookups must follow the
	// Instantiate calls.
	timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
	BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
	}
	
	    
void Update () {
}
}
