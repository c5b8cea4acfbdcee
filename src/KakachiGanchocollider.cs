/*
 * Destroys any "Enemy"-tagged object it collides with and, 0.5 seconds after Start, spawns fumaca
 * at its own pose and destroys itself, so it always lives about half a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KakachiGanchocollider : MonoBehaviour {

public GameObject fumaca;

public void Start()
{
StartCoroutine(dest());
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

public IEnumerator dest()
{

yield return new WaitForSeconds(0.5f);
Instantiate(fumaca, transform.position, transform.rotation);
Destroy(this.gameObject);

}
}
