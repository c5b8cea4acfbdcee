/*
 * At scene start, runs the game at half speed while showing a texture with a sound, then hides the
 * texture and restores normal speed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FaseComcoGO : MonoBehaviour
{
    public AudioSource Goo;
    public GUITexture go;

    public virtual void Start()
    {
        go.enabled = false;
        StartCoroutine_Auto(this.GO());
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator GO()
    {
        Time.timeScale = 0.5f;
        // WaitForSeconds counts scaled time, so at a time scale of 0.5 each 0.5 s wait lasts about
        // one real second.
        yield return new WaitForSeconds(0.5f);
        Goo.Play();
        go.enabled = true;
        yield return new WaitForSeconds(0.5f);
        go.enabled = false;
        Time.timeScale = 1F;
    }

    public virtual void Main()
    {
    }
}
