/*
 * Damages the player on contact: hitting the "Player"-tagged object sends "MenosVida" to the
 * player found in Awake and turns its own collider off, so it hits only once. Each frame it
 * ignores layer 21 against layers 0, 10, 14 and 21.
 */
using UnityEngine;

[System.Serializable]
public class raiton : MonoBehaviour {

public GameObject Player;

public void Awake ()
{
	Player = GameObject.FindGameObjectWithTag("Player");
}

public void Update () {
Physics.IgnoreLayerCollision( 21, 10 , true);
Physics.IgnoreLayerCollision( 21, 0 , true);
Physics.IgnoreLayerCollision( 21, 21 , true);
Physics.IgnoreLayerCollision( 21, 14 , true);

}

public void OnCollisionEnter ( Collision collision )
{
	if ( collision.gameObject.tag == "Player"){
		Hit();
		collider.enabled = false;
	}
}

public void Hit ()
{
	// DontRequireReceiver means no error if nothing on the player handles "MenosVida".
	Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver );
}
}
