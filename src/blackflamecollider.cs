/*
 * Every frame, turns off collisions between layer 19 and layers 0, 14, 20 and 21. On hitting an
 * Enemy-tagged object, it destroys that object and pushes itself forward with force 5000.
 */
using UnityEngine;
[System.Serializable]
public class blackflamecollider : MonoBehaviour {
	public virtual void Start () {
	
}
public virtual void Update () {
	Physics.IgnoreLayerCollision(19, 0, true);
		Physics.IgnoreLayerCollision(19, 14, true);
		Physics.IgnoreLayerCollision(19, 20, true);
		Physics.IgnoreLayerCollision(19, 21, true);
}
public virtual void OnCollisionEnter ( Collision collision  ){
	if(collision.gameObject.tag == "Enemy"){
		Destroy(collision.gameObject);
		rigidbody.AddForce(transform.forward * 5000);
	}
}
public virtual void Main () {}
}
