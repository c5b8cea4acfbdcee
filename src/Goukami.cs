/*
 * Every frame, turns off physics collisions between layer 19 and layers 0, 14, 20 and 21. On
 * touching an Enemy-tagged object, it destroys it and pushes its own rigidbody forward.
 */
using UnityEngine;

public class Goukami : MonoBehaviour {
	
	
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		Physics.IgnoreLayerCollision (19,0,true);
		Physics.IgnoreLayerCollision (19,14,true);
		Physics.IgnoreLayerCollision (19,20,true);
		Physics.IgnoreLayerCollision (19,21,true);
	}
	public virtual void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "Enemy"){
			Destroy(collision.gameObject);		
			rigidbody.AddForce(transform.forward * 4000);
		}
	}
}
