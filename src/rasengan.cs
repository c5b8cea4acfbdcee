/*
 * Destroys any object tagged Enemy that collides with this one, and this object stays in place.
 */
using UnityEngine;

public class rasengan : MonoBehaviour 
{
	void Start () 
	{
	
	}
	

	void Update () 
	{
	
	}
	
	void OnCollisionEnter ( Collision collision )
		
	{
		
		if ( collision.gameObject.tag == "Enemy" )
		{
			Destroy ( collision.gameObject );	
		}
		
	}
	
}
