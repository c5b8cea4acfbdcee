using UnityEngine;

[System.Serializable]
public class AtaqueEspecialcosmo : MonoBehaviour {

	//para o ataque especial
	public Transform myTransform;
	public Transform Player;
	public GameObject Player1;
	/// <summary>
	/// Start aims the rigidbody at this point once; a target 3 right and 4 ahead at moveSpeed 10
	/// gives velocity (6, 0, 8).
	/// </summary>
	public Vector3 destinationPosition;
    public float moveSpeed;
	public Vector3 loc;
	public GameObject espasaoespecialataque;


	//pontos de missao
	public GameObject Derrota;

	// Use this for initialization
	public virtual void Start () {
		Derrota = GameObject.Find("Derrota");

		//atrbui o movimento
        rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		Player1 = GameObject.FindGameObjectWithTag("Player");

		//desativa colisão bullet player e enemy
		
		Physics.IgnoreLayerCollision(11, 10, true);
		Physics.IgnoreLayerCollision(11, 13, true);
		Physics.IgnoreLayerCollision(11, 8, true);
		Physics.IgnoreLayerCollision(11, 11, true);
		Physics.IgnoreLayerCollision(11, 16, true);
		loc = Player1.transform.position;
	}

    public virtual void OnCollisionEnter(Collision collision) {
		// Destroy takes effect at end of frame, so the effect spawn and the MenosVida message
		// below still run.
		if (collision.gameObject.tag == "Player"){
			Destroy(gameObject);
			Instantiate(espasaoespecialataque, transform.position, transform.rotation);
            Player1.SendMessage("MenosVida", SendMessageOptions.DontRequireReceiver);

		}
		
	}
}
