/*
 * Counts enemy kills, shows the count and the saved best on two GUIText labels, and saves a new
 * best to the PlayerPrefs key "High". Each call to QuantEnemies, such as the message enemy sends
 * when it is destroyed, adds one kill and writes the total to "inimigosmortos", which
 * SurvivalSpawnPoint reads each frame to choose waves. Update calls YouSurvived once no object
 * tagged "Enemy" remains and the kills reach the "QuantEnemies" value.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class SurvivalContarinimigos : MonoBehaviour
{
	public int numerodafase;

	public int enemiesmortos;

	public int Quntidadesinimigos;

	public GameObject SurvivalSpawnpoint;

	public GUIText inimigosmortoscontador;

	public GUIText Highinimigosmortoscontador;

	public int Highinimigosmortos;

	public bool Spawnbool;

	public bool Spawnbool2;

	public bool Spawnbool3;

	public bool Spawnbool4;

	public bool Spawnbool5;

	public virtual void Awake()
	{
		enemiesmortos = 0;
		numerodafase = PlayerPrefs.GetInt("NumeroDaFase");
		// SurvivalSpawnPoint rewrites this key every frame with its amountEnemies, so the value
		// read here is whatever was stored when this object woke.
		Quntidadesinimigos = PlayerPrefs.GetInt("QuantEnemies");
		Highinimigosmortoscontador.text = PlayerPrefs.GetInt("High").ToString();
		Highinimigosmortos = PlayerPrefs.GetInt("High");
	}

	public virtual void Update()
	{
		inimigosmortoscontador.text = enemiesmortos.ToString();
		if (enemiesmortos > Highinimigosmortos)
		{
			// Highinimigosmortos keeps its Awake value, so once the best is passed the key is
			// rewritten every frame with the running count.
			PlayerPrefs.SetInt("High", enemiesmortos);
		}
		print(GameObject.FindGameObjectsWithTag("Enemy").Length);
		if (GameObject.FindGameObjectsWithTag("Enemy").Length == 0)
		{
			// Compares the level read at Awake with the stored one, so this passes unless the key
			// changed while the scene ran.
			if (numerodafase == PlayerPrefs.GetInt("NumeroDaFase"))
			{
				if (enemiesmortos >= PlayerPrefs.GetInt("QuantEnemies"))
				{
					YouSurvived();
				}
			}
		}
	}

	public virtual void QuantEnemies()
	{
		enemiesmortos++;
		// The stored count is how SurvivalSpawnPoint learns about kills.
		PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
	}

	public virtual void YouSurvived()
	{
	}

	public virtual void Main()
	{
	}
}
