using UnityEngine;

public class nejAtkCollider : MonoBehaviour {
	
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
        	// Destroys itself together with the enemy, so each instance removes at most one enemy.
        	Destroy(gameObject);
    	}
	}
}
