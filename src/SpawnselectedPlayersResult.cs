/*
 * Reads the selected player number from PlayerPrefs when the scene starts and instantiates the
 * matching one of ten prefab fields at this object's position and rotation. Start stores the
 * number in a field before spawning, so the spawn method relies on that order.
 */
using UnityScript;
using UnityScript.Lang;
using UnityEngine;
using System;

[Serializable]
public class SpawnselectedPlayersResult : MonoBehaviour
{
    /// <summary>
    /// Set in Start; values 1 through 10 map to Player1 through Player10.
    /// </summary>
    public int playerselecionado;
    public GameObject Player1;
    public GameObject Player2;
    public GameObject Player3;
    public GameObject Player4;
    public GameObject Player5;
    public GameObject Player6;
    public GameObject Player7;
    public GameObject Player8;
    public GameObject Player9;
    public GameObject Player10;

    public virtual void Start()
    {
        // GetInt returns 0 when the key is absent, so in that case no prefab is spawned.
        playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");
        spanwplayerSelected();
    }

    public virtual void Update()
    {
    }

    public virtual void spanwplayerSelected()
    {
        // Each check is independent and at most one can match; for 3, only Player3 is cloned,
        // while 0 or 11 matches none and spawns nothing.
        if (playerselecionado == 1)
            UnityEngine.Object.Instantiate(Player1, transform.position, transform.rotation);
        if (playerselecionado == 2)
            UnityEngine.Object.Instantiate(Player2, transform.position, transform.rotation);
        if (playerselecionado == 3)
            UnityEngine.Object.Instantiate(Player3, transform.position, transform.rotation);
        if (playerselecionado == 4)
            UnityEngine.Object.Instantiate(Player4, transform.position, transform.rotation);
        if (playerselecionado == 5)
            UnityEngine.Object.Instantiate(Player5, transform.position, transform.rotation);
        if (playerselecionado == 6)
            UnityEngine.Object.Instantiate(Player6, transform.position, transform.rotation);
        if (playerselecionado == 7)
            UnityEngine.Object.Instantiate(Player7, transform.position, transform.rotation);
        if (playerselecionado == 8)
            UnityEngine.Object.Instantiate(Player8, transform.position, transform.rotation);
        if (playerselecionado == 9)
            UnityEngine.Object.Instantiate(Player9, transform.position, transform.rotation);
        if (playerselecionado == 10)
            UnityEngine.Object.Instantiate(Player10, transform.position, transform.rotation);
    }

    public virtual void Main()
    {
    }
}
