/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs when the component starts, keeps
 * their GUI components and enables shadowcloneattack.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshNarutoBasic : MonoBehaviour
{
    public bool shop;

    public GUITexture BotaoEspecial2;
    public GameObject BotaoEspecial2gb;

    public GUIText timermagiaMadara;
    public GameObject timermagiaMadaragb;

    public virtual void Start()
    {
        Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f, 0.3f, 0), transform.rotation);
        Instantiate(timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation);

        // Find works only because Instantiate ran first and Unity names each clone after its
        // prefab with a (Clone) suffix.
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 	
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture; 


        gameObject.GetComponent<shadowcloneattack>().enabled = true;
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
