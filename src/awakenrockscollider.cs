using UnityEngine;

public class awakenrockscollider : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Re-applied every frame. These are global layer settings, so they affect every object on
		// those layers.
		Physics.IgnoreLayerCollision(19,0,true);
		Physics.IgnoreLayerCollision(19,14,true);
		Physics.IgnoreLayerCollision(19,20,true);
		Physics.IgnoreLayerCollision(19,21,true);
	}
	
	void OnCollisionEnter (Collision collision) {
        if (collision.gameObject.tag == "Enemy"){
    	// Only the enemy is destroyed, so this object can hit several enemies.
    	Destroy(collision.gameObject);    
    	}
	}
}
