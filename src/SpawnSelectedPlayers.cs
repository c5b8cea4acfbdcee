/*
 * Spawns one player prefab at this object's position and rotation, once at scene start. The prefab
 * is chosen by the saved "NumPlayerSelecionado" value.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnSelectedPlayers : MonoBehaviour
{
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
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved selection nothing is
		// spawned.
		playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");
		spanwplayerSelected();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Values 1 through 10 map to Player1 through Player10. Any other value, including 0 or a
	/// negative number, matches no branch and creates nothing.
	/// </summary>
	public virtual void spanwplayerSelected()
	{
		if (playerselecionado == 1)
		{
			UnityEngine.Object.Instantiate(Player1, transform.position, transform.rotation);
		}
		if (playerselecionado == 2)
		{
			UnityEngine.Object.Instantiate(Player2, transform.position, transform.rotation);
		}
		if (playerselecionado == 3)
		{
			UnityEngine.Object.Instantiate(Player3, transform.position, transform.rotation);
		}
		if (playerselecionado == 4)
		{
			UnityEngine.Object.Instantiate(Player4, transform.position, transform.rotation);
		}
		if (playerselecionado == 5)
		{
			UnityEngine.Object.Instantiate(Player5, transform.position, transform.rotation);
		}
		if (playerselecionado == 6)
		{
			UnityEngine.Object.Instantiate(Player6, transform.position, transform.rotation);
		}
		if (playerselecionado == 7)
		{
			UnityEngine.Object.Instantiate(Player7, transform.position, transform.rotation);
		}
		if (playerselecionado == 8)
		{
			UnityEngine.Object.Instantiate(Player8, transform.position, transform.rotation);
		}
		if (playerselecionado == 9)
		{
			UnityEngine.Object.Instantiate(Player9, transform.position, transform.rotation);
		}
		if (playerselecionado == 10)
		{
			UnityEngine.Object.Instantiate(Player10, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
