/*
 * Destroys each Enemy-tagged object it hits; its layer ignores four others on every frame.
 */
using UnityEngine;

public class dismantlingCollider : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Physics.IgnoreLayerCollision(19,0,true);
		Physics.IgnoreLayerCollision(19,14,true);
		Physics.IgnoreLayerCollision(19,20,true);
		Physics.IgnoreLayerCollision(19,21,true);
	}
	
	void OnCollisionEnter (Collision collision) {
        if (collision.gameObject.tag == "Enemy"){
    	Destroy(collision.gameObject);    
			// Adds forward force after each hit.
			rigidbody.AddForce(transform.forward * 4000);
    	}
	}
}
