/*
 * Spawns the BotaoEspecial2gb and timermagiaMadaragb prefabs at start and keeps their GUIText and
 * GUITexture. It reads the saved Naruto outfit value, enables RasenShuriken and miniRasenShuriken,
 * and sets Cancelado on movementnaruto. Every frame it fetches six skinned renderers from their
 * GameObjects. When the saved value is 2 or shop is true, it gives those renderers meshes n[0] to
 * n[5], with material on all of them except the face, which takes material2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshNarutoKcm : MonoBehaviour
{
    public int narutoKcmroupa2;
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
        // GUITexture and GUIText are placed in viewport space, so x and y here are fractions of
        // the screen, and the rotation is this object's.
        Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f, 0.3f, 0), transform.rotation);
        Instantiate(timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation);

        // The lookups must follow the Instantiate calls, because the clones are found by prefab
        // name plus the (Clone) suffix.
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 	
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture; 

        // The key is shared with ChangeMeshNarutoKcm2 and ChangeMeshNarutoSage, which test for 3
        // and 1, so each class applies its outfit only for its own value. A missing key reads as
        // 0.
        narutoKcmroupa2 = PlayerPrefs.GetInt("NarutoRoupa");

        gameObject.GetComponent<RasenShuriken>().enabled = true;

        gameObject.GetComponent<miniRasenShuriken>().enabled = true;

        gameObject.GetComponent<movementnaruto>().Cancelado = true;
    }
    
    public virtual void Update()
    {
        // The renderers are fetched again on every frame, even when neither branch below runs.
        cabelo = (SkinnedMeshRenderer) cabeloChange.GetComponent(typeof(SkinnedMeshRenderer));
        corpo = (SkinnedMeshRenderer) corpoChange.GetComponent(typeof(SkinnedMeshRenderer));
        mao = (SkinnedMeshRenderer) maoChange.GetComponent(typeof(SkinnedMeshRenderer));
        rosto = (SkinnedMeshRenderer) rostoChange.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand1 = (SkinnedMeshRenderer) kcmhand1Change.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand2 = (SkinnedMeshRenderer) kcmhand2Change.GetComponent(typeof(SkinnedMeshRenderer));

        // n must hold at least six meshes, in this order: body n[0], hair n[1], hand n[2], face
        // n[3], kcmhand1 n[4], kcmhand2 n[5].
        if (narutoKcmroupa2 == 2)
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
        
        // Shop preview applies the same assignments whatever the saved value is. With a saved
        // value of 2 and shop true, both blocks run and set the same meshes twice.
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
