/// <summary>
/// Finds the Player-tagged object on Awake and spins about Y at 3000 degrees per second while
/// ignoring collisions between layer 21 and layers 10, 0, 21 and 14. On touching the Player it
/// sends it "MenosVida" and destroys itself.
/// </summary>
[System.Serializable]
public class fuuma : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Player;
	
	public void Awake()
	{
		// Only the first object found with the tag is used; if none exists, Hit fails on null.
		this.Player = UnityEngine.GameObject.FindGameObjectWithTag("Player");
	}
	
	public void Update()
	{
		UnityEngine.Physics.IgnoreLayerCollision(21, 10, true);
		UnityEngine.Physics.IgnoreLayerCollision(21, 0, true);
		UnityEngine.Physics.IgnoreLayerCollision(21, 21, true);
		UnityEngine.Physics.IgnoreLayerCollision(21, 14, true);
		// Scaling by deltaTime keeps the spin at 3000 degrees per second regardless of frame rate;
		// at 60 fps that is 50 degrees per frame.
		this.transform.Rotate(0, UnityEngine.Time.deltaTime * 3000, 0);
	}
	
	public void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			this.Hit();
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public void Hit()
	{
		// DontRequireReceiver means that no error is logged if nothing on the Player handles
		// MenosVida.
		this.Player.SendMessage("MenosVida", UnityEngine.SendMessageOptions.DontRequireReceiver);
	}
}
