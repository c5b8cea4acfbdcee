/*
 * Spins its object each frame and, on touching an object tagged Player, calls Hit and destroys
 * itself. Update also globally disables contacts between layer 21 and layers 0, 10, 14 and 21.
 */
using UnityEngine;

[System.Serializable]
public class doton : MonoBehaviour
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

        transform.Rotate(-25 * Time.deltaTime, 500 * Time.deltaTime, 0);


        Physics.IgnoreLayerCollision(21, 10, true);
        Physics.IgnoreLayerCollision(21, 0, true);
        Physics.IgnoreLayerCollision(21, 21, true);
        Physics.IgnoreLayerCollision(21, 14, true);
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
        // The message goes to the Player cached in Awake, not to the collided object;
        // DontRequireReceiver means no error if nothing handles MenosVida.
        Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
    }

}
