/*
 * Moves the object forward for one second, makes physics layer 19 ignore layers 0, 14, 20, 21 and
 * itself, and destroys Enemy-tagged objects it collides with.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class SuitonSuiCollider : MonoBehaviour
{
    [SerializeField] public bool movendo;

    public virtual void Start()
    {
        // mover sets movendo at once and clears it after one second.
        this.StartCoroutine(mover());
    }

    public virtual void Update()
    {
        if (movendo)
            transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 70);

        // These calls change the global layer collision matrix, so they affect every object on
        // these layers, not only this one.
        UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
        UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
        UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
        UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
        UnityEngine.Physics.IgnoreLayerCollision(19, 19, true);
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
        {
            UnityEngine.Object.Destroy(collision.gameObject);
            // After removing the enemy, a small force of 10 pushes this object along its forward
            // axis.
            rigidbody.AddForce(transform.forward * 10);
        }
    }

    public virtual IEnumerator mover()
    {
        this.movendo = true;
        yield return new UnityEngine.WaitForSeconds(1);
        this.movendo = false;
    }
}
