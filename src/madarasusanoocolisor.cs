/*
 * Destroys any object tagged Enemy that collides with this object.
 */
using UnityEngine;

public class madarasusanoocolisor : MonoBehaviour 
{
	void Start () 
	{
	}
	
	void Update () 
	{
	}
 
		void OnCollisionEnter (Collision collision)
		{
				if (collision.gameObject.tag == "Enemy")
				Destroy(collision.gameObject);
		}
	
}
