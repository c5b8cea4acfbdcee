/*
 * Moves this object to the x, z and rotation of the object named targetKamui. Once the player has
 * entered its radius, it drags every collider in the layer mask toward itself each frame. Touching
 * the player sends MenosVida to the player and destroys this object.
 */
using UnityEngine;

public class Kamuiatract : MonoBehaviour
{

	public GameObject Player;
	/// <summary>
	/// Set true when a Player-tagged collider is found in the sphere; nothing here sets it back to
	/// false.
	/// </summary>
	public bool ab = new bool();
	public int a;
	public GameObject target;
	public LayerMask layer;
	public int atracao;

	public void Start ()
	{
	}

	public void Update ()
	{
		
		Physics.IgnoreLayerCollision(21, 10, true);
		Physics.IgnoreLayerCollision(21, 0, true);
		Physics.IgnoreLayerCollision(21, 21, true);
		Physics.IgnoreLayerCollision(21, 14, true);
		
		Player = GameObject.FindGameObjectWithTag ("Player");
		target = GameObject.Find("targetKamui");
		Collider[] ColisorKamui;
		Vector3 position = gameObject.transform.position;
		position.x = target.transform.position.x;
		gameObject.transform.position = position;
		// y is left unchanged, so the target is tracked only across the ground plane.
		Vector3 position2 = gameObject.transform.position;
		position2.z = target.transform.position.z;
		gameObject.transform.position = position2;
		gameObject.transform.rotation = target.transform.rotation;
		ColisorKamui = Physics.OverlapSphere (transform.position, a, layer);
		int i = 0;
		while (i < ColisorKamui.Length) {
			// ab is tested before the tag check, so in the frame the player is first found, only
			// colliders after it in the array are pulled.
			if (ab == true)
				ColisorKamui [i].transform.position = Vector3.MoveTowards (ColisorKamui [i].transform.position, this.transform.position, Time.deltaTime * atracao);
			if (ColisorKamui [i].tag == "Player") 
			{
				ab = true;
			}
			i++;	

		}
	}

	public void OnDrawGizmosSelected ()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere (transform.position, a);
	}

	public void OnCollisionEnter (Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Hit();
			Destroy(gameObject);
        }
    }
	public void Hit ()
	{
		Player.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);
	}
}
