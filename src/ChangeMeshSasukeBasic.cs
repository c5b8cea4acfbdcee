/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs when the component starts, keeps
 * their GUI components and enables Chidori on the same GameObject.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshSasukeBasic : MonoBehaviour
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

        // Find depends on Instantiate having run, since Unity names each clone after its prefab
        // plus (Clone).
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 	
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture; 

        gameObject.GetComponent<Chidori>().enabled = true;
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
