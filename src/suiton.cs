/*
 * Destroys any Enemy-tagged object that collides with it and leaves itself in place.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class suiton : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
            UnityEngine.Object.Destroy(collision.gameObject);
    }
}
