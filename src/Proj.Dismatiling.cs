/*
 * Spinning obstacle that costs the player a life on contact. Each frame it rotates and reapplies
 * the layer-collision exclusions. Touching the Player-tagged object sends MenosVida to that object
 * and removes the obstacle.
 */
using System;
using UnityEngine;

[Serializable]
public class DismatilingMCollider : MonoBehaviour
{
    public virtual void Awake()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    public int rotforcex;

    public int rotforcey;

    public int rotforcez;

    public GameObject Player;

    public virtual void Update()
    {
        // Only the z turn is scaled by frame time, so the x and y turns advance by their full
        // integer degrees each frame and change speed with the frame rate.
        transform.Rotate(rotforcex, rotforcey, Time.deltaTime * rotforcez);
        // Layer exclusions are global physics settings shared by every object, so these calls
        // affect more than this obstacle.
        Physics.IgnoreLayerCollision(21, 10, true);
        Physics.IgnoreLayerCollision(21, 0, true);
        Physics.IgnoreLayerCollision(21, 21, true);
        Physics.IgnoreLayerCollision(21, 14, true);
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Hit();
            UnityEngine.Object.Destroy(gameObject);
            collider.enabled = false;
        }
    }

    public virtual void Hit()
    {
        Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
    }
}
