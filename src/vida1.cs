/*
 * Draws a row of heart GUITextures from the health value that tobiramamove stores under "VIDA".
 * Start clones Quantcoracao hearts named coracaoClone0, coracaoClone1 and so on. Each frame,
 * Update finds them by name, places them 0.025 apart, sets every one to textura1, and then
 * switches hearts from index vida upward to textura. At least three clones must exist for the
 * lookups to succeed.
 */
using UnityEngine;

public class vida1 : MonoBehaviour {

public int Quantcoracao;
public int vida;

public Texture textura;
public Texture textura1;
public GUITexture coracaoprefab;
public GUITexture GUIcoracao0;
public GUITexture GUIcoracao1;
public GUITexture GUIcoracao2;
/// <summary>
/// The fourth and fifth hearts are looked up and drawn only when Quantcoracao is at least 4 or 5.
/// </summary>
GUITexture GUIcoracao3;
GUITexture GUIcoracao4;
	
public bool sangueN1;
public bool sangueN2;
public bool sangueN3;

/// <summary>
/// The suffix keeps rising across calls, so clone names stay unique.
/// </summary>
public int nextNameNumber = 0;


	// Use this for initialization
	public void Start () {

maiscoracao(Quantcoracao);
}
	
	// Update is called once per frame
	public void Update () {
	vida = PlayerPrefs.GetInt("VIDA");
	
	// The lookups need these exact names, which maiscoracao creates.
	GUIcoracao0 = GameObject.Find("coracaoClone0").guiTexture;
	GUIcoracao1 = GameObject.Find("coracaoClone1").guiTexture;
	GUIcoracao2 = GameObject.Find("coracaoClone2").guiTexture;
	if(Quantcoracao >= 4)
	GUIcoracao3 = GameObject.Find("coracaoClone3").guiTexture;
	if(Quantcoracao >= 5)
	GUIcoracao4 = GameObject.Find("coracaoClone4").guiTexture;
	
	
	// Positions are screen-relative GUI coordinates, moving 0.025 to the right per heart.
	GUIcoracao0.transform.position = new Vector3(0.05f,0.04f,0);
	GUIcoracao1.transform.position = new Vector3(0.075f,0.04f,0);
	GUIcoracao2.transform.position = new Vector3(0.1f,0.04f,0);
	GUIcoracao0.guiTexture.texture = textura1;
	GUIcoracao1.guiTexture.texture = textura1;
	GUIcoracao2.guiTexture.texture = textura1;
	
	if(Quantcoracao >= 4)
	{
	GUIcoracao3.transform.position = new Vector3(0.125f,0.04f,0);
	GUIcoracao3.guiTexture.texture = textura1;
	}
	
		if(Quantcoracao >= 5)
	{
	GUIcoracao4.transform.position = new Vector3(0.15f,0.04f,0);
	GUIcoracao4.guiTexture.texture = textura1;
	}
	
	//vida grafica
	//vida se for zero muda os coracoes
		if(vida <= 0)
		{
			GUIcoracao0.guiTexture.texture = textura;
			GUIcoracao1.guiTexture.texture = textura;
			GUIcoracao2.guiTexture.texture = textura;
			if(Quantcoracao >= 4)
			GUIcoracao3.guiTexture.texture = textura;
			if(Quantcoracao >= 5)
			GUIcoracao4.guiTexture.texture = textura;
		}
	//vida se for um muda os coracao
		if(vida == 1)
		{	
			GUIcoracao1.guiTexture.texture = textura;
			GUIcoracao2.guiTexture.texture = textura;
			if(Quantcoracao >= 4)
			GUIcoracao3.guiTexture.texture = textura;
			if(Quantcoracao >= 5)
			GUIcoracao4.guiTexture.texture = textura;
		}
	
	//vida se for 2
		if(vida == 2)
		{
			GUIcoracao2.guiTexture.texture = textura;
			
			if(Quantcoracao >= 4)
			GUIcoracao3.guiTexture.texture = textura;
			if(Quantcoracao >= 5)
			GUIcoracao4.guiTexture.texture = textura;
		}
	
	//vida se for 3
		if(vida == 3)
		{
			if(Quantcoracao >= 4)
			GUIcoracao3.guiTexture.texture = textura;
			if(Quantcoracao >= 5)
			GUIcoracao4.guiTexture.texture = textura;
		}
	
		if(vida == 4 && Quantcoracao >= 5)
		GUIcoracao4.guiTexture.texture = textura;
	}
	


	//sistema para add mais coracaos
public void maiscoracao(int n)
{
	for (int i = 0; i < n; i++) 
	{
		// Every clone spawns at the first slot, and Update moves it into place; when n is zero or
		// less, nothing is made.
		var coracao = (GUITexture)Instantiate (coracaoprefab, new Vector3(0.05f, 0.04f,0), transform.rotation);
		
		// Give the cloned object an ordinal name
		coracao.name = "coracaoClone" + nextNameNumber; 

		// Increment nextNameNumber so the next one is different
		nextNameNumber++;
	}
}
}
