/*
 * Moves a blade object. On entering a trigger named Cube, it stores that trigger's world position
 * and, for 0.2 seconds, translates itself each frame by that position's x and z scaled by frame
 * time. On touching an Enemy, it stops, destroys the enemy and pushes itself forward.
 */
using UnityEngine;
using System.Collections;
	
public class lightBlade : MonoBehaviour {
	
	
	public bool leghtchangeposition;
	public Vector3 lightbladePosition;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		
		if (leghtchangeposition)
			transform.Translate((Time.deltaTime * lightbladePosition.x),0f,(Time.deltaTime * lightbladePosition.z));
			

			
	}
	

	
	public virtual void OnTriggerEnter(Collider hit){
		
		if (hit.name == "Cube"){
			Debug.Log("Eu To na Area");
			
			lightbladePosition = hit.transform.position;
			StartCoroutine(LGpos());
	
	}
	
	}
	

	
	public virtual void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "Enemy"){
			leghtchangeposition = false;
			Destroy(collision.gameObject);
			
			rigidbody.AddForce(transform.forward * 4000);
			
		}
		
		
	}
	
	public virtual IEnumerator LGpos(){
		leghtchangeposition = true;
		yield return new WaitForSeconds(.2f);
		leghtchangeposition = false;
		
		
	}
		
}
