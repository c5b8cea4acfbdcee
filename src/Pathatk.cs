/*
 * Acts as a projectile that destroys itself 0.1 s after its first collision, spawning effect and
 * Attack at that spot. If the collision is with an enemy, it first stops and spawns pathsAttack
 * right away.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Pathatk : MonoBehaviour {

// Use this for initialization

public GameObject pathsAttack;
public GameObject effect;
public GameObject Attack;
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    { 

    }



IEnumerator  OnCollisionEnter( Collision collision  ){
	if(collision.gameObject.tag == "Enemy"){
		// Stopping the body keeps the follow-up spawns at the point of impact.
		rigidbody.velocity= Vector3.zero;
		Instantiate(pathsAttack, transform.position,transform.rotation);
	}
	yield return new WaitForSeconds(0.1f);
	Instantiate(effect, transform.position,transform.rotation);
	Instantiate(Attack, transform.position,transform.rotation);
	Destroy(this.gameObject);
}
}
