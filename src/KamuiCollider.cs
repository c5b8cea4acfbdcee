/*
 * Destroys any "Enemy"-tagged object it collides with, and each frame re-applies ignores between
 * layer 19 and layers 0, 14, 19, 20 and 21.
 */
using UnityEngine;

[System.Serializable]
public class KamuiCollider : MonoBehaviour {

public void Start()
{
}

public void Update()
{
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
