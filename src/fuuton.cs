/*
 * Spins its object about the vertical axis at 1500 degrees per second and disables contacts
 * between layer 21 and layers 0, 10, 14 and 21. On touching an object tagged Player, it sends
 * MenosVida to the Player cached in Awake and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class fuuton : MonoBehaviour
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

		transform.Rotate(0 , Time.deltaTime * 1500 , 0);
    }

    public void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "Player")
        {
            Hit();
            Destroy(gameObject);
        }
    }


    public void Hit()
    {
        Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
    }

}
