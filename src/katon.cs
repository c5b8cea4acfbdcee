/*
 * Each frame globally disables contacts between layer 21 and layers 0, 10, 14 and 21. On touching
 * an object tagged Player, it sends MenosVida to the Player found in Awake, not to the collided
 * object, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class katon : MonoBehaviour
{

    public GameObject Player;

    // Use this for initialization

    public void Awake()
    {
        Player = GameObject.FindGameObjectWithTag("Player");

    }

    // Update is called once per frame

    public void Update()
    {



		Physics.IgnoreLayerCollision (21, 10, true);
		Physics.IgnoreLayerCollision (21, 0, true);
		Physics.IgnoreLayerCollision (21, 21, true);
		Physics.IgnoreLayerCollision (21, 14, true);

    }

    public void OnCollisionEnter(Collision collision)
    {

		if (collision.gameObject.tag == "Player") {
			Hit ();
			Destroy (gameObject);
		} 
    }



    public void Hit()
    {
        Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
    }

}
