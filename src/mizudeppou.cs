/*
 * Destroys itself and any Enemy-tagged object it collides with, and each frame makes physics layer
 * 19 ignore layers 0, 14, 20 and 21.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class mizudeppou : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // These calls change the global layer collision matrix for all objects on these layers.
        UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
        UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
        UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
        UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
        {
            UnityEngine.Object.Destroy(collision.gameObject);
            // Removing this object as well means one shot removes at most one enemy.
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
