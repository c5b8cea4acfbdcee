/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs at start and keeps their GUI
 * components. It reads the saved Sasuke outfit value, enables susanoochild and Amaterasu, and sets
 * Cancelado on sasukemovement. Every frame it fetches six skinned renderers from their
 * GameObjects. When that value is 2 or shop is true, it gives them meshes from n and materials,
 * and changes only the material of the face object rosto.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshSasulkeEMS : MonoBehaviour
{
    public int sasukeroupa2;
    public bool shop;

    public Mesh[] n;

    public SkinnedMeshRenderer casaco;
    public SkinnedMeshRenderer corpo;
    public SkinnedMeshRenderer mao;
    public SkinnedMeshRenderer casacomanga;
    public SkinnedMeshRenderer kcmhand1;
    public SkinnedMeshRenderer kcmhand2;

    public Mesh mesh;

    public GameObject rosto;
    public GameObject casacoChange;
    public GameObject corpoChange;
    public GameObject maoChange;
    public GameObject casacomangaChange;
    public GameObject kcmhand1Change;
    public GameObject kcmhand2Change;

    public Material material;
    public Material material2;
    public Material material3;
    public Material material4;

    public GUITexture BotaoEspecial2;
    public GameObject BotaoEspecial2gb;

    public GUIText timermagiaMadara;
    public GameObject timermagiaMadaragb;

    public virtual void Start()
    {
        Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f, 0.3f, 0), transform.rotation);
        Instantiate(timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation);

        // The clones are located by prefab name with the (Clone) suffix, so these calls must
        // follow Instantiate.
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 	
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture; 

        // Value 2 selects this outfit, and ChangeMeshSasukeAkatsuki tests the same key for 1. A
        // missing key reads as 0.
        sasukeroupa2 = PlayerPrefs.GetInt("SasukeRoupa");

        gameObject.GetComponent<susanoochild>().enabled = true;

        gameObject.GetComponent<Amaterasu>().enabled = true;

        gameObject.GetComponent<sasukemovement>().Cancelado = true;
    }
    
    public virtual void Update()
    {
        // Each field is overwritten every frame from its Change GameObject, so the GameObjects are
        // what must be assigned.
        casaco = (SkinnedMeshRenderer) casacoChange.GetComponent(typeof(SkinnedMeshRenderer));
        corpo = (SkinnedMeshRenderer) corpoChange.GetComponent(typeof(SkinnedMeshRenderer));
        mao = (SkinnedMeshRenderer) maoChange.GetComponent(typeof(SkinnedMeshRenderer));
        casacomanga = (SkinnedMeshRenderer) casacomangaChange.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand1 = (SkinnedMeshRenderer) kcmhand1Change.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand2 = (SkinnedMeshRenderer) kcmhand2Change.GetComponent(typeof(SkinnedMeshRenderer));

        // The array order differs from the order of the renderers. Body takes n[0], coat n[1],
        // kcmhand1 n[2], kcmhand2 n[3], hand n[4] and coat sleeve n[5], so n needs six meshes.
        if (sasukeroupa2 == 2)
        {
            corpo.sharedMesh = n[0];
            corpoChange.renderer.material = material;

            // Material assignment: coat takes material2, kcmhand1 takes material3, rosto takes
            // material4, and every other part takes material.
            casaco.sharedMesh = n[1];
            casacoChange.renderer.material = material2;

            mao.sharedMesh = n[4];
            maoChange.renderer.material = material;

            casacomanga.sharedMesh = n[5];
            casacomangaChange.renderer.material = material;

            kcmhand1.sharedMesh = n[2];
            kcmhand1Change.renderer.material = material3;

            kcmhand2.sharedMesh = n[3];
            kcmhand2Change.renderer.material = material;

            // rosto is held as a plain GameObject, so its mesh is left as it is.
            rosto.renderer.material = material4;
        }
        
        // This repeats the block above whatever the saved value is, so the shop can preview the
        // outfit.
        if (shop)
        {
            corpo.sharedMesh = n[0];
            corpoChange.renderer.material = material;

            casaco.sharedMesh = n[1];
            casacoChange.renderer.material = material2;

            mao.sharedMesh = n[4];
            maoChange.renderer.material = material;

            casacomanga.sharedMesh = n[5];
            casacomangaChange.renderer.material = material;

            kcmhand1.sharedMesh = n[2];
            kcmhand1Change.renderer.material = material3;

            kcmhand2.sharedMesh = n[3];
            kcmhand2Change.renderer.material = material;

            rosto.renderer.material = material4;
        }
    }
    
    public virtual void Main()
    {
    }
    
}
