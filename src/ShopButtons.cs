/*
 * Checks each frame for a left click on the Back texture and then loads the menu scene.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ShopButtons : MonoBehaviour
{
	public GUITexture Play;

	public GUITexture Back;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Only the frame of the press counts, not a held button.
		if (Input.GetMouseButtonDown(0) && Back.HitTest(Input.mousePosition))
		{
			Application.LoadLevel("menu");
		}
	}

	public virtual void Main()
	{
	}
}
