/*
 * Destroys any object tagged Enemy that collides with this object.
 */
using System;

[Serializable]
public class Susanoo : UnityEngine.MonoBehaviour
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
		{
			UnityEngine.Object.Destroy(collision.gameObject);
		}
	}
}
