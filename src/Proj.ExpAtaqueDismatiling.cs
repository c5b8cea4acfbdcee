/*
 * Projectile that plays the Joky clip every frame and reapplies the same global layer exclusions.
 * On touching the Player-tagged object it sends MenosVida, spawns the explosion prefab at its own
 * position and rotation, and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class d : MonoBehaviour
{
    public virtual void Awake()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    public GameObject Player;

    public GameObject explosion;

    public virtual void Update()
    {
        // Calling Play on a clip that is already running does not rewind it, so this call does not
        // restart the animation every frame.
        animation.Play("Joky");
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
            UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Hit()
    {
        Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
    }
}
