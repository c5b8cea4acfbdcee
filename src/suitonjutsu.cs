/*
 * Widens the object along x and z each frame and destroys Enemy-tagged objects that collide with
 * it.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class suitonjutsu : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Grows by 30 scale units per second on x and z with no limit; after 2 seconds each has
        // risen by 60, while y stays unchanged.
        transform.localScale = transform.localScale + new UnityEngine.Vector3(30 * (UnityEngine.Time.deltaTime), 0,
            30 * (UnityEngine.Time.deltaTime));
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
            UnityEngine.Object.Destroy(collision.gameObject);
    }
}
