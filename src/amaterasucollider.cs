/*
 * Each frame turns off physics contacts between layer 19 and layers 0, 14, 19, 20 and 21, a global
 * setting that affects every object on those layers. On touching an object tagged Enemy, it spawns
 * three miniamaterasus copies at that enemy's position and rotation, then destroys both itself and
 * the enemy.
 */
using UnityEngine;

[System.Serializable]
public class amaterasucollider : MonoBehaviour
{

    public GameObject miniamaterasus;

    // Use this for initialization

    public void Start()
    {

    }

    // Update is called once per frame

    public void Update()
    {
        
        Physics.IgnoreLayerCollision(19, 0, true);
        Physics.IgnoreLayerCollision(19, 14, true);
        Physics.IgnoreLayerCollision(19, 20, true);
        Physics.IgnoreLayerCollision(19, 21, true);
        Physics.IgnoreLayerCollision(19, 19, true);

    }

    public void OnCollisionEnter(Collision collision)
    {


        if (collision.gameObject.tag == "Enemy")
        {

            Instantiate(miniamaterasus, collision.transform.position, collision.transform.rotation);
            Instantiate(miniamaterasus, collision.transform.position, collision.transform.rotation);
            Instantiate(miniamaterasus, collision.transform.position, collision.transform.rotation);

            Destroy(gameObject);
            Destroy(collision.gameObject);


        }
    }

}
