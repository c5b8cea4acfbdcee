/*
 * Spins the object and keeps layer 19 from colliding with layers 0, 14, 20 and 21. It destroys any
 * "Enemy" it touches, together with itself.
 */
using System;
using UnityEngine;

[Serializable]
public class ShurikenPlayer : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Physics.IgnoreLayerCollision(19, 0, true);
		Physics.IgnoreLayerCollision(19, 14, true);
		Physics.IgnoreLayerCollision(19, 20, true);
		Physics.IgnoreLayerCollision(19, 21, true);
		// Multiplying by deltaTime gives 1500 degrees per second, whatever the frame rate.
		transform.Rotate(0f, Time.deltaTime * 1500f, 0f);
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Enemy")
		{
			UnityEngine.Object.Destroy(collision.gameObject);
			UnityEngine.Object.Destroy(gameObject);
			rigidbody.AddForce(transform.forward * 1000f);
		}
	}

	public virtual void Main()
	{
	}
}
