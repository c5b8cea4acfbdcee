/*
 * Sends MenosVida to the Player-tagged object on contact, with no receiver required, and then
 * destroys itself. Each frame it also keeps layer 21 from colliding with layers 10, 0, 21 and 14.
 */
using UnityEngine;

public class snakeCollider : MonoBehaviour {
	public GameObject Player;
	// Use this for initialization
	public virtual void Awake () {
		Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// These calls change the scene-wide layer collision matrix, so they affect every object on
		// these layers, not only this one.
		Physics.IgnoreLayerCollision(21,10,true);
		Physics.IgnoreLayerCollision(21,0,true);
		Physics.IgnoreLayerCollision(21,21,true);
		Physics.IgnoreLayerCollision(21,14,true);
	}
	public virtual void OnCollisionEnter(Collision collision) {
		  if(collision.gameObject.tag == "Player"){
			Hit();
			Destroy(gameObject);
		}
	}
	public virtual void Hit ()
	{		
	 	Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
	}
}
