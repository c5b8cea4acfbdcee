/*
 * Spins a thrown object fast around its vertical axis and, when it touches an object tagged Enemy,
 * destroys both that object and itself.
 */
using System;
using Collision = UnityEngine.Collision;
using MonoBehaviour = UnityEngine.MonoBehaviour;
using Physics = UnityEngine.Physics;
using UnityObject = UnityEngine.Object;

[Serializable]
public class FuumaShirikenplayer : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Turns off collisions between layer 19 and layers 0, 14, 20 and 21, set again every
        // frame. This setting applies to the whole physics world, not just this object.
        Physics.IgnoreLayerCollision(19, 0, true);
        Physics.IgnoreLayerCollision(19, 14, true);
        Physics.IgnoreLayerCollision(19, 20, true);
        Physics.IgnoreLayerCollision(19, 21, true);
        // 3000 degrees per second scaled by frame time, about 50 degrees per frame at 60 fps.
        this.transform.Rotate(0, (UnityEngine.Time.deltaTime * 3000.0F), 0);
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
        {
            UnityObject.Destroy(collision.gameObject);
            UnityObject.Destroy(this.gameObject);
            this.rigidbody.AddForce((this.transform.forward * 4000));
        }
    }

    public virtual void Main()
    {
    }
}
