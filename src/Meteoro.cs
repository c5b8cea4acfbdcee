/*
 * A meteor removes itself on any collision. If the other object is tagged Enemy, Enemy2, Enemy3,
 * especiasdafase or Gelo, it also destroys that object and spawns the esploasometeoro explosion
 * where it was. Each frame it keeps layer 15 from colliding with layers 8, 9, 14 and 15.
 */
using UnityEngine;

[System.Serializable]
public class Meteoro : MonoBehaviour {
	
	//explosao

	public Transform esploasometeoro;
	

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {

		
		Physics.IgnoreLayerCollision(15, 15 ,true);
		Physics.IgnoreLayerCollision(15, 9 ,true);
		Physics.IgnoreLayerCollision(15, 14 ,true);
		Physics.IgnoreLayerCollision(15, 8 ,true);

	
		}

	
	
	public virtual void OnCollisionEnter(Collision collision) {

		// Destroy takes effect at the end of the frame, so the tag checks below still run against
		// this collision.
		Destroy(gameObject);		
		
		
		if (collision.gameObject.tag == "Enemy"){
            Instantiate(esploasometeoro, collision.transform.position, transform.rotation);
			
			Destroy(collision.gameObject);
		}

		if (collision.gameObject.tag == "Enemy2"){
            Instantiate(esploasometeoro, collision.transform.position, transform.rotation);
			
			Destroy(collision.gameObject);
		}

		if (collision.gameObject.tag == "Enemy3"){
			Instantiate(esploasometeoro, collision.transform.position, transform.rotation);
			
			Destroy(collision.gameObject);
		}

		if (collision.gameObject.tag == "especiasdafase"){
			Destroy(collision.gameObject);
			Instantiate(esploasometeoro, collision.transform.position, transform.rotation);
		}

		if (collision.gameObject.tag == "Gelo"){
			Destroy(collision.gameObject);
			Instantiate(esploasometeoro, collision.transform.position, transform.rotation);
		}

	}
}
