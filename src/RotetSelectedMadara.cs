/*
 * Lets the player turn the model about its vertical axis by dragging. A press inside the
 * rotatearea texture stores the pointer's x and the current yaw, and until release the yaw follows
 * the pointer.
 */
using UnityEngine;

public class RotetSelectedMadara : MonoBehaviour 
{
	
	public GUITexture rotatearea;
	
	public float rot;
	
	public float originalMouseX;
	
	public bool connectedToMouse;
	 
	
	void Start ( )
	
	{
		
		rotatearea = GameObject.Find("rotatearea").guiTexture; 
	
	}
	
	void Update () 
	
	{
	

		animation.Play ( "rigAction" );
		
		if ( Input.GetMouseButtonDown ( 0 ) &&  rotatearea.HitTest ( Input.mousePosition ) ) 
		
		{
			
			originalMouseX = Input.mousePosition.x;
			
			rot = transform.localEulerAngles.y;
			
			connectedToMouse = true;
			
		}
		
		// Releasing anywhere ends the drag, even outside the area.
		if ( Input.GetMouseButtonUp ( 0 )) 
			
			connectedToMouse = false;
		
		if ( connectedToMouse )
			
		{
			
			// Yaw turns from the grab by the pointer's pixels since the press, one degree a pixel.
			transform.localEulerAngles = new Vector3 (  0, rot + Input.mousePosition.x - originalMouseX, 0 );
			
			
		}
			
		
		
	}
	}
