/*
 * Every frame, turns off collisions between layer 19 and layers 0, 14, 20 and 21. Because
 * OnCollisionEnter returns IEnumerator, Unity runs it as a coroutine. It destroys an Enemy-tagged
 * object it hits, then waits one second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class corvocolider : MonoBehaviour {
	
	public virtual void Start () {
	
}
public virtual void Update () {
	Physics.IgnoreLayerCollision(19, 0, true);
		Physics.IgnoreLayerCollision(19, 14, true);
		Physics.IgnoreLayerCollision(19, 20, true);
		Physics.IgnoreLayerCollision(19, 21, true);
}
public virtual IEnumerator OnCollisionEnter ( Collision collision  ){
	if(collision.gameObject.tag == "Enemy"){
		Destroy(collision.gameObject);
		yield return new WaitForSeconds(1.0f);
	}
}
public virtual void Main () {}
}
