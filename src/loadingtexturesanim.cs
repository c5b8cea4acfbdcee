/*
 * Shows textures 0 to 13 on guii, each for timrun seconds. It then calls Start again, so the cycle
 * repeats indefinitely.
 */
using UnityEngine;
using System.Collections;

public class loadingtexturesanim : MonoBehaviour {
public Texture[] textures = new Texture[14];
public GUITexture guii;
public float timrun;
public int i;
public float tim;
	void Start () {
		StartCoroutine(loop());
	}
	IEnumerator loop()
	{
		for(i=0;i<=13; i++)
		{		
				guii.texture = textures[i];
				yield return new WaitForSeconds(timrun);
		}
		Start();
	}
}
