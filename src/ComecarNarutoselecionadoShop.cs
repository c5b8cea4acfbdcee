/*
 * Sets NumPlayerSelecionado to 4 in Awake when none of the listed unlockPlayer keys is nonzero, so
 * Start methods elsewhere can already read it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ComecarNarutoselecionadoShop : MonoBehaviour
{
    public virtual void Awake()
    {
        // Keys 0 to 2 and 4 to 7 are checked. Missing keys read as 0, so a fresh install passes
        // this test.
        if (PlayerPrefs.GetInt("unlockPlayer0") == 0 && PlayerPrefs.GetInt("unlockPlayer1") == 0 && PlayerPrefs.GetInt("unlockPlayer2") == 0 && PlayerPrefs.GetInt("unlockPlayer4") == 0 && PlayerPrefs.GetInt("unlockPlayer5") == 0 && PlayerPrefs.GetInt("unlockPlayer6") == 0 && PlayerPrefs.GetInt("unlockPlayer7") == 0)
        PlayerPrefs.SetInt("NumPlayerSelecionado", 4);
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
