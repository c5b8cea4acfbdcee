/*
 * Steers a physics projectile: each frame it faces along its velocity, and it destroys
 * "Enemy"-tagged objects it hits, pushing on forward. On hitting the four "Grounded..." tagged
 * objects it has its velocity replaced to turn it.
 */
using UnityEngine;

[System.Serializable]
public class PakkunCollider : MonoBehaviour {

public GameObject KakashiGancho;

public float x;
public float xx;
public float z;


public void Start()
{
}

public void Update()
{
transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized);
Physics.IgnoreLayerCollision( 19, 14 , true);
Physics.IgnoreLayerCollision( 19, 20 , true);
Physics.IgnoreLayerCollision( 19, 21 , true);
Physics.IgnoreLayerCollision( 19, 19 , true);
}

public void OnCollisionEnter ( Collision collision )
{
	if(collision.gameObject.tag == "Enemy")
	{
		Destroy ( collision.gameObject );
		// After removing an enemy it gets a forward force of 1000 so it keeps going.
		rigidbody.AddForce (transform.forward * 1000);
	}
		
if(collision.gameObject.tag == "GroundedUp")
{
	// Up sets z velocity to -30 and Down to 30, while Right and Left set x to the fields x and xx
	// and add 10 to z. All four zero the y velocity and add a forward force of 2500 along the
	// facing set in the last Update.
	rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, -30);
 	rigidbody.AddForce (transform.forward * 2500);
 	
 	Debug.Log("U");
}

if(collision.gameObject.tag == "GroundedRight")
{
	
	rigidbody.velocity = new Vector3 (x, 0, rigidbody.velocity.z + 10);
 	rigidbody.AddForce (transform.forward * 2500);
 	
 	Debug.Log("R");
}

if(collision.gameObject.tag == "GroundedLeft")
{

	rigidbody.velocity = new Vector3 (xx , 0, rigidbody.velocity.z + 10);
 	rigidbody.AddForce (transform.forward * 2500);
 	
 	Debug.Log("L");
}


if(collision.gameObject.tag == "GroundedDown")
{
		rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 30);
 		rigidbody.AddForce (transform.forward * 2500);	
 		
 	Debug.Log("D");

}


}
}
