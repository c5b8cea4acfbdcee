/*
 * A projectile flies in a straight line at moveSpeed toward destinationPosition, with its velocity
 * set once in Start. Each frame it looks up the object tagged Player and keeps layer 11 from
 * colliding with layers 8, 10, 11, 13 and 16. When it hits the player it removes itself, drops the
 * congelar effect on the player and sends MenosVida.
 */
using UnityEngine;

[System.Serializable]
public class AtaquesEspeciais : MonoBehaviour {

	//para o ataque especial
	public Transform myTransform;
	public Transform Player;
	public GameObject Player1;
	public Vector3 destinationPosition;
    public float moveSpeed;
	public Vector3 loc;
	public GameObject congelar;
	public int Gelovida = 3;

	// Use this for initialization
	public virtual void Start () {
		//atrbui o movimento
        rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
	}
	
	// Update is called once per frame
	public virtual void Update () {

		Player1 = GameObject.FindGameObjectWithTag("Player");
		
		//desativa colisão bullet player e enemy
		
		Physics.IgnoreLayerCollision(11, 10, true);
		Physics.IgnoreLayerCollision(11, 13, true);
		Physics.IgnoreLayerCollision(11, 8, true);
		Physics.IgnoreLayerCollision(11, 11, true);
		Physics.IgnoreLayerCollision(11, 16, true);
		loc = Player1.transform.position;
	}

    public virtual void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Player"){
			// Destroy takes effect at the end of the frame, so the Instantiate and SendMessage
			// below still run.
			Destroy(gameObject);
			// The effect appears at height 10 above the player's x and z, tilted 270 degrees about
			// x.
			Instantiate(congelar, new Vector3(collision.transform.position.x, 10, collision.transform.position.z), Quaternion.Euler(270, 0, 0));
            Player1.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
		}
		
	}
}
