/*
 * Destroys any "Enemy"-tagged object it hits and, 0.5 seconds after such a hit, spawns fumaca at
 * its pose and removes itself; until it hits an enemy it stays alive.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KakashiLightCollider : MonoBehaviour {

public GameObject fumaca;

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
	{
		Destroy ( collision.gameObject );
				StartCoroutine(dest());		
	} 
}

public IEnumerator dest()
{

yield return new WaitForSeconds(0.5f);
Instantiate(fumaca, transform.position, transform.rotation);
Destroy(this.gameObject);

}
}
