/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs at start and keeps their GUI
 * components. It reads the saved Sasuke outfit value, enables Chidori and Amaterasu, and sets
 * Cancelado on sasukemovement. Every frame it fetches the body and kcmhand2 renderers. When that
 * value is 1 or shop is true, it sets meshes n[0] and n[1] with material and gives the face object
 * material2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshSasukeAkatsuki : MonoBehaviour
{
    public int sasukeroupa1;
    public bool shop;

    public Mesh[] n;

    public SkinnedMeshRenderer corpo;
    public SkinnedMeshRenderer kcmhand2;

    public Mesh mesh;

    public GameObject corpoChange;
    public GameObject rostoChange;
    public GameObject kcmhand2Change;


    public Material material;
    public Material material2;

    public GUITexture BotaoEspecial2;
    public GameObject BotaoEspecial2gb;

    public GUIText timermagiaMadara;
    public GameObject timermagiaMadaragb;

    public virtual void Start()
    {
        Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f, 0.3f, 0), transform.rotation);
        Instantiate(timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation);

        // Instantiate must run first, because Find looks for the clone names that end in (Clone).
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 	
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture; 

        // This key is shared with ChangeMeshSasulkeEMS, which tests for 2. A missing key reads as
        // 0 and selects neither outfit.
        sasukeroupa1 = PlayerPrefs.GetInt("SasukeRoupa");

        gameObject.GetComponent<Chidori>().enabled = true;

        gameObject.GetComponent<Amaterasu>().enabled = true;

        gameObject.GetComponent<sasukemovement>().Cancelado = true;
    }
    
    public virtual void Update()
    {
        // Only two renderers are fetched, because the face object gets only a material and never a
        // mesh.
        corpo = (SkinnedMeshRenderer) corpoChange.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand2 = (SkinnedMeshRenderer) kcmhand2Change.GetComponent(typeof(SkinnedMeshRenderer));

        // n needs two entries: n[0] for the body and n[1] for kcmhand2.
        if (sasukeroupa1 == 1)
        {
            corpo.sharedMesh = n[0];
            corpoChange.renderer.material = material;

            rostoChange.renderer.material = material2;
            kcmhand2.sharedMesh = n[1];
            kcmhand2Change.renderer.material = material;
        }
        
        // This repeats the block above whatever the saved value is.
        if (shop)
        {
            corpo.sharedMesh = n[0];
            corpoChange.renderer.material = material;

            rostoChange.renderer.material = material2;
            kcmhand2.sharedMesh = n[1];
            kcmhand2Change.renderer.material = material;           
        }
    }
    
    public virtual void Main()
    {
    }
    
}
