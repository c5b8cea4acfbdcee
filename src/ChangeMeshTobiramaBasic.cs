/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs when the component starts, keeps
 * their GUI components and enables SuitonSui on the same GameObject.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshTobiramaBasic : MonoBehaviour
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

        // The clones are found by name, so this must follow Instantiate, which appends (Clone) to
        // each prefab's name.
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 	
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture; 

        gameObject.GetComponent<SuitonSui>().enabled = true;
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
