/*
 * Plays rigAction_015 every frame and lets the user turn this object about its y axis by dragging,
 * as long as the drag begins on the rotatearea texture.
 */
using System;

[Serializable]
public class rotateselectedjiraya : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture rotatearea;
	public float rot;
	public float originalMouseX;
	public bool connectedToMouse;
	public virtual void Start()
	{
		rotatearea = UnityEngine.GameObject.Find("rotatearea").guiTexture;
	}
	
	public virtual void Update()
	{
		animation.Play("rigAction_015");
		// The press records the starting mouse x and angle. A release anywhere on screen ends the
		// drag.
		if (UnityEngine.Input.GetMouseButtonDown(0) && rotatearea.HitTest(UnityEngine.Input.mousePosition))
		{
			originalMouseX = UnityEngine.Input.mousePosition.x;
			rot = transform.localEulerAngles.y;
			connectedToMouse = true;
		}
		if (UnityEngine.Input.GetMouseButtonUp(0))
		{
			connectedToMouse = false;
		}
		if (connectedToMouse)
		{
			// The angle turns one degree per pixel moved: from 90, with a press at x=100 and the
			// mouse now at 130, the angle becomes 120.
			transform.localEulerAngles = new UnityEngine.Vector3(0, rot + UnityEngine.Input.mousePosition.x - originalMouseX, 0);
		}
	}
}
