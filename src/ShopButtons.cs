using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ShopButtons : MonoBehaviour
{
	public GUITexture Play;

	public GUITexture Back;

	public virtual new void Start()
	{
	}

	public virtual new void Update()
	{
		// True only on the frame the left button goes down over Back.
		if (Input.GetMouseButtonDown(0) && ((GUIElement)Back).HitTest(Input.mousePosition))
		{
			Application.LoadLevel("menu");
		}
	}

	public virtual new void Main()
	{
	}

	public ShopButtons()
	{
	}
}
