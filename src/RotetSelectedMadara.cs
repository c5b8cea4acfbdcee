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
	
		bool f;
	
		f = true;
		
		animation.Play ( "rigAction" );
		
		// A drag starts only inside rotatearea, but a release anywhere ends it.
		if ( Input.GetMouseButtonDown ( 0 ) &&  rotatearea.HitTest ( Input.mousePosition ) == true ) 
		
		{
			
			originalMouseX = Input.mousePosition.x;
			
			connectedToMouse = true;
			
		}
		
		if ( Input.GetMouseButtonUp ( 0 )) 
			
			connectedToMouse = false;
		
		if ( connectedToMouse == f )
			
		{
			
			// Yaw is the raw pointer x in pixels, so x=180 faces 180 degrees.
			transform.localEulerAngles = new Vector3 (  0, Input.mousePosition.x, 0 );
			
			
		}
			
		
		
	}
	}
