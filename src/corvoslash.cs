/*
 * Every frame, turns off collisions between layer 19 and layers 0, 14, 20 and 21. It destroys any
 * Enemy-tagged object it collides with.
 */
using UnityEngine;
[System.Serializable]
public class corvoslash : MonoBehaviour {
	
	public virtual void Start () {
	
}
public virtual void Update () {
	Physics.IgnoreLayerCollision(19, 0, true);
		Physics.IgnoreLayerCollision(19, 14, true);
		Physics.IgnoreLayerCollision(19, 20, true);
		Physics.IgnoreLayerCollision(19, 21, true);
}
public virtual void OnCollisionEnter ( Collision collision  ){
	if(collision.gameObject.tag == "Enemy")
		Destroy(collision.gameObject);}
public virtual void Main () {}
}
