/// <summary>
/// Every frame turns off physics collisions between layer 19 and layers 0, 14, 20 and 21, and on
/// hitting an object tagged Enemy destroys both.
/// </summary>
[System.Serializable]
public class Kunay : UnityEngine.MonoBehaviour
{
	public void Start()
	{
	}
	
	public void Update()
	{
		UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
		UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
		UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
		UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
	}
	
	public void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (collision.gameObject.tag == "Enemy")
		{
			UnityEngine.Object.Destroy(collision.gameObject);
			UnityEngine.Object.Destroy(this.gameObject);
			// Destroy is deferred to the end of the frame, so this force is still applied to the
			// object that is about to be removed.
			this.rigidbody.AddForce(this.transform.forward * 4000);
		}
	}
}
