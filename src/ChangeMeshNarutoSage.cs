/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs at start, keeps their GUI components,
 * reads the saved Naruto outfit value and enables RasenRengan. Every frame it fetches four skinned
 * renderers. When that value is 1 or shop is true, it gives them meshes n[0] to n[3]. Each takes
 * its own material, except body and hand, which share material3.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshNarutoSage : MonoBehaviour
{
    public int narutoSageroupa1;
    public bool shop;

    public Mesh[] n;

    public SkinnedMeshRenderer capa;
    public SkinnedMeshRenderer pergaminho;
    public SkinnedMeshRenderer corpo;
    public SkinnedMeshRenderer mao;

    public Mesh mesh;

    public GameObject capaChange;
    public GameObject pergaminhoChange;
    public GameObject corpoChange;
    public GameObject maoChange;

    public Material material;
    public Material material2;
    public Material material3;

    public GUITexture BotaoEspecial2;
    public GameObject BotaoEspecial2gb;

    public GUIText timermagiaMadara;
    public GameObject timermagiaMadaragb;

    public virtual void Start()
    {
        Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f, 0.3f, 0), transform.rotation);
        Instantiate(timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation);

        // The clones are found by prefab name with the (Clone) suffix, so this must follow
        // Instantiate.
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 	
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture; 

        // Value 1 selects this outfit. ChangeMeshNarutoKcm and ChangeMeshNarutoKcm2 test the same
        // key for 2 and 3, and a missing key reads as 0.
        narutoSageroupa1 = PlayerPrefs.GetInt("NarutoRoupa");

        gameObject.GetComponent<RasenRengan>().enabled = true;
    }
    
    public virtual void Update()
    {
        // The renderer fields are refetched every frame, so the Change GameObjects are what must
        // be assigned.
        capa = (SkinnedMeshRenderer) capaChange.GetComponent(typeof(SkinnedMeshRenderer));
        pergaminho = (SkinnedMeshRenderer) pergaminhoChange.GetComponent(typeof(SkinnedMeshRenderer));
        corpo = (SkinnedMeshRenderer) corpoChange.GetComponent(typeof(SkinnedMeshRenderer));
        mao = (SkinnedMeshRenderer) maoChange.GetComponent(typeof(SkinnedMeshRenderer));

        // Mapping: cape n[0] with material, scroll n[1] with material2, body n[2] and hand n[3]
        // with material3, so n needs four entries.
        if (narutoSageroupa1 == 1)
        {
            capa.sharedMesh = n[0];
            capaChange.renderer.material = material;

            pergaminho.sharedMesh = n[1];
            pergaminhoChange.renderer.material = material2;

            corpoChange.renderer.material = material3;
            corpo.sharedMesh = n[2];

            maoChange.renderer.material = material3;
            mao.sharedMesh = n[3];
        }
        
        // This block repeats the one above, so shop shows the outfit even when the saved value is
        // not 1.
        if (shop)
        {
            capa.sharedMesh = n[0];
            capaChange.renderer.material = material;

            pergaminho.sharedMesh = n[1];
            pergaminhoChange.renderer.material = material2;

            corpoChange.renderer.material = material3;
            corpo.sharedMesh = n[2];

            maoChange.renderer.material = material3;
            mao.sharedMesh = n[3];
        }
    }
    
    public virtual void Main()
    {
    }
    
}
