/*
 * Makes this object follow the bone "ORG-hand_R" in x, z and rotation while keeping its own
 * height, and destroys any "Enemy"-tagged object it collides with. Layer-19 ignores are re-applied
 * each frame.
 */
using UnityEngine;

[System.Serializable]
public class chidoriCollider : MonoBehaviour {

public GameObject bone;

public void Start()
{
	bone = GameObject.Find("ORG-hand_R");
}

public void Update()
{

// x and z are copied in two steps; y is never taken from the bone.
Vector3 newX = gameObject.transform.position;
newX.x = bone.transform.position.x;
gameObject.transform.position = newX;

Vector3 newZ = gameObject.transform.position;
newZ.z = bone.transform.position.z;
gameObject.transform.position = newZ;

this.gameObject.transform.rotation = bone.transform.rotation;

Physics.IgnoreLayerCollision( 19, 0 , true);
Physics.IgnoreLayerCollision( 19, 14 , true);
Physics.IgnoreLayerCollision( 19, 20 , true);
Physics.IgnoreLayerCollision( 19, 21 , true);
Physics.IgnoreLayerCollision( 19, 19 , true);
}

public void OnCollisionEnter ( Collision collision )
{
	if(collision.gameObject.tag == "Enemy")
		Destroy ( collision.gameObject );
}
}
