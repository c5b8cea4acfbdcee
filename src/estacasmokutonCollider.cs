/*
 * Repeats the layer-21 collision exclusions every frame. On touching a Player-tagged object, it
 * sends MenosVida to the player found in Awake and destroys itself.
 */
using UnityEngine;

public class estacasmokutonCollider : MonoBehaviour
{

	public GameObject Player;

	public void Start ()
	{

	}

	public void Awake ()
	{
		Player = GameObject.FindGameObjectWithTag ("Player");
	}

	public void Update ()
	{
		Physics.IgnoreLayerCollision(21, 10, true);
		Physics.IgnoreLayerCollision(21, 0, true);
		Physics.IgnoreLayerCollision(21, 21, true);
		Physics.IgnoreLayerCollision(21, 14, true);
	}

	public void OnCollisionEnter (Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Hit();
            Destroy(gameObject);
        }
    }
	public void Hit ()
	{
		// DontRequireReceiver means no error if nothing handles MenosVida.
		Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
	}
}
