using UnityEngine;
using System.Collections;

/// <summary>
/// Hero 9's controller, as JogarShurikenmadara reaches it: a touch on a GUI button and the kunai
/// target marker, as in sasukemovement and tobiramamove.
/// </summary>
public class HashiramaMoviment : MonoBehaviour {

	public bool tocandoemGUIs;
	public float tGUI = 3;
	public bool alvoativ;

	public void TocandoGUIs()
	{
		tocandoemGUIs = true;
		tGUI = 0.5f;
	}

	public IEnumerator Ativaralvo()
	{
		alvoativ = true;
		yield return new WaitForSeconds(1);
		alvoativ = false;
	}
}
