/*
 * Makes layer 19 ignore itself in Start and, on each frame, also layers 0, 14, 20 and 21. On
 * hitting an object tagged Enemy it destroys both itself and that enemy, spawning nothing further.
 */
using UnityEngine;

[System.Serializable]
public class miniamaterasu : MonoBehaviour
{

    // Use this for initialization

    public void Start()
    {

        Physics.IgnoreLayerCollision(19, 19, true);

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

            Destroy(gameObject);
            Destroy(collision.gameObject);


        }
    }

}
