/*
 * Short-lived projectile that removes Enemy-tagged objects it hits and is pushed onward after each
 * hit. 1.5 seconds after Start, it spawns the fumaca effect at two named scene objects and
 * destroys itself. Update looks those two objects up again every frame and keeps layer 19 from
 * colliding with layers 0, 14, 20 and 21, and with itself.
 */
using System.Collections;

[System.Serializable]
public class LightTransmisionCollider : UnityEngine.MonoBehaviour
{
  public UnityEngine.GameObject fumaca;
  public UnityEngine.GameObject ligtT1;
  public UnityEngine.GameObject ligtT2;
  public virtual void Start()
  {
    this.StartCoroutine(this.dest());
  }
  public virtual void Update()
  {
    this.ligtT1 = UnityEngine.GameObject.Find("kakashiLightTransmision1");
    this.ligtT2 = UnityEngine.GameObject.Find("kakashiLightTransmision2");
    UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
    UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
    UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
    UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
    // Layer 19 against layer 19 means two objects on that layer also pass through each other.
    UnityEngine.Physics.IgnoreLayerCollision(19, 19, true);
  }
  public virtual void OnCollisionEnter(UnityEngine.Collision collision)
  {
    if (collision.gameObject.tag == "Enemy")
    {
      UnityEngine.Object.Destroy(collision.gameObject);
      // Each enemy hit adds 3000 along this object's forward, keeping it moving after the enemy is
      // removed.
      this.rigidbody.AddForce((this.transform.forward * 3000));
    }
  }
  public virtual IEnumerator dest()
  {
    yield return new UnityEngine.WaitForSeconds(1.5f);
    // Uses ligtT1 and ligtT2 as last found by Update, so both named objects must exist when the
    // delay ends.
    UnityEngine.Object.Instantiate(this.fumaca, this.ligtT1.transform.position, this.ligtT1.transform.rotation);
    UnityEngine.Object.Instantiate(this.fumaca, this.ligtT2.transform.position, this.ligtT2.transform.rotation);
    UnityEngine.Object.Destroy(this.gameObject);
  }
  public virtual void Main()
  {
  }
}
