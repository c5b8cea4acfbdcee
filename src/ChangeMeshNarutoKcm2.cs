/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs at start and keeps their GUI
 * components. It reads the saved Naruto outfit value and enables miniRasenShuriken. Every frame it
 * fetches six skinned renderers from their GameObjects. When that value is 3 or shop is true, it
 * gives them meshes n[0] to n[5] and material, and the face takes material2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshNarutoKcm2 : MonoBehaviour
{
    public int narutoKcm2roupa3;
    public bool shop;

    public Mesh[] n;

    public SkinnedMeshRenderer cabelo;
    public SkinnedMeshRenderer corpo;
    public SkinnedMeshRenderer mao;
    public SkinnedMeshRenderer rosto;
    public SkinnedMeshRenderer kcmhand1;
    public SkinnedMeshRenderer kcmhand2;

    public Mesh mesh;

    public GameObject cabeloChange;
    public GameObject corpoChange;
    public GameObject maoChange;
    public GameObject rostoChange;
    public GameObject kcmhand1Change;
    public GameObject kcmhand2Change;

    public Material material;
    public Material material2;

    public GUITexture BotaoEspecial2;
    public GameObject BotaoEspecial2gb;

    public GUIText timermagiaMadara;
    public GameObject timermagiaMadaragb;

    public virtual void Start()
    {
        // The clones must exist before the GameObject.Find calls below, which look them up by
        // prefab name with the (Clone) suffix.
        Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f, 0.3f, 0), transform.rotation);
        Instantiate(timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation);

        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 	
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture; 

        // This is the same key that ChangeMeshNarutoKcm tests for 2 and ChangeMeshNarutoSage tests
        // for 1. It is read only here, so a change saved later takes effect only when a new
        // instance starts.
        narutoKcm2roupa3 = PlayerPrefs.GetInt("NarutoRoupa");

        // Only miniRasenShuriken is enabled here, while ChangeMeshNarutoKcm also enables
        // RasenShuriken and sets Cancelado.
        gameObject.GetComponent<miniRasenShuriken>().enabled = true;
    }
    
    public virtual void Update()
    {
        // Each renderer field is replaced every frame by the component found on its Change
        // GameObject, so values set in the Inspector are lost.
        cabelo = (SkinnedMeshRenderer) cabeloChange.GetComponent(typeof(SkinnedMeshRenderer));
        corpo = (SkinnedMeshRenderer) corpoChange.GetComponent(typeof(SkinnedMeshRenderer));
        mao = (SkinnedMeshRenderer) maoChange.GetComponent(typeof(SkinnedMeshRenderer));
        rosto = (SkinnedMeshRenderer) rostoChange.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand1 = (SkinnedMeshRenderer) kcmhand1Change.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand2 = (SkinnedMeshRenderer) kcmhand2Change.GetComponent(typeof(SkinnedMeshRenderer));

        // n needs six meshes: body n[0], hair n[1], hand n[2], face n[3], kcmhand1 n[4] and
        // kcmhand2 n[5].
        if (narutoKcm2roupa3 == 3)
        {
            corpo.sharedMesh = n[0];
            corpoChange.renderer.material = material;

            cabelo.sharedMesh = n[1];
            cabeloChange.renderer.material = material;

            mao.sharedMesh = n[2];
            maoChange.renderer.material = material;

            rosto.sharedMesh = n[3];
            rostoChange.renderer.material = material2;

            kcmhand1.sharedMesh = n[4];
            kcmhand1Change.renderer.material = material;

            kcmhand2.sharedMesh = n[5];
            kcmhand2Change.renderer.material = material;
        }
        
        // When shop is true the outfit is shown whatever the saved value, so the shop can preview
        // it before it is saved.
        if (shop)
        {
            corpo.sharedMesh = n[0];
            corpoChange.renderer.material = material;

            cabelo.sharedMesh = n[1];
            cabeloChange.renderer.material = material;

            mao.sharedMesh = n[2];
            maoChange.renderer.material = material;

            rosto.sharedMesh = n[3];
            rostoChange.renderer.material = material2;

            kcmhand1.sharedMesh = n[4];
            kcmhand1Change.renderer.material = material;

            kcmhand2.sharedMesh = n[5];
            kcmhand2Change.renderer.material = material;
        }
    }
    
    public virtual void Main()
    {
    }
    
}
