/*
 * Reads the saved Madara outfit value once at start. Every frame it then fetches the body and both
 * hand renderers from their GameObjects. When that value is 1 or shop is true, it gives them
 * meshes n[0], n[1] and n[2] with material, and sets material2 on the face object without changing
 * its mesh.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ChangeMeshMadaraNew : MonoBehaviour
{
    public int madararoupa1;
    public bool shop;

    public Mesh[] n;

    public SkinnedMeshRenderer corpo;
    public SkinnedMeshRenderer kcmhand1;
    public SkinnedMeshRenderer kcmhand2;

    public Mesh mesh;

    public GameObject corpoChange;
    public GameObject rostoChange;
    public GameObject kcmhand1Change;
    public GameObject kcmhand2Change;

    public Material material;
    public Material material2;

    public virtual void Start()
    {
        // PlayerPrefs.GetInt gives 0 for a key that was never saved, so a fresh install only shows
        // this outfit while shop is true.
        madararoupa1 = PlayerPrefs.GetInt("MadaraRoupa");
    }
    
    public virtual void Update()
    {
        // These fields are overwritten each frame, so it is the Change GameObjects that must be
        // assigned in the Inspector.
        corpo = (SkinnedMeshRenderer) corpoChange.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand1 = (SkinnedMeshRenderer) kcmhand1Change.GetComponent(typeof(SkinnedMeshRenderer));
        kcmhand2 = (SkinnedMeshRenderer) kcmhand2Change.GetComponent(typeof(SkinnedMeshRenderer));

        if (madararoupa1 == 1)
        {
            corpo.sharedMesh = n[0];
            corpoChange.renderer.material = material;
            rostoChange.renderer.material = material2;

            kcmhand1.sharedMesh = n[1];
            kcmhand1Change.renderer.material = material;

            kcmhand2.sharedMesh = n[2];
            kcmhand2Change.renderer.material = material;
        }
        
        if (shop)
        {
            corpo.sharedMesh = n[0];
            corpoChange.renderer.material = material;
            rostoChange.renderer.material = material2;

            kcmhand1.sharedMesh = n[1];
            kcmhand1Change.renderer.material = material;

            kcmhand2.sharedMesh = n[2];
            kcmhand2Change.renderer.material = material;           
        }
    }
    
    public virtual void Main()
    {
    }
    
}
