/*
 * Drives an enemy ninja that chases the Player-tagged object, bounces off tagged walls and runs
 * timed attacks when it enters named trigger areas. The coroutines only set fields such as
 * kunfuma, leghtchangeposition, ball and moveSpeed, and Update reads them each frame to pick the
 * rigidbody velocity and animation. A PlayersAtaqueColisor hit sets inimigovida to 0 and adds one
 * to the stored kill count. On the next Update the ninja drops a random coin prefab and destroys
 * itself.
 */
using UnityEngine;
using System.Collections;

public class movementninjafolha : MonoBehaviour {
	public bool podeatacar;
	public int enemiesmortos;
	public GameObject explosaoninja;
	public GameObject katon;
	public bool kunfuma;
	public GameObject AttackZetsu;
	public GameObject target;
	public bool atacando;
	public bool leghtchangeposition = false;
	public Vector3 ab;
	public int inimigovida;
	public Transform Player;
	public GameObject Playerr;
	public Transform myTransform;
	public float destinationDistance;
	public Vector3 destinationPosition;
	public float moveSpeed;
	public float x;
	public float xx;
	public float z;
	public Vector3 loc;
	public bool ataque;
	public bool ball;
	public bool andardirAtena;
	public GameObject[] EspCoinPrefabs;

	//Metodo de iniciar o comportamento
	public virtual void Awake () {
		this.animation["KatonJutsuPose"].speed = 1.5f;
		Playerr = GameObject.FindGameObjectWithTag("Player");
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		// This edits the scene-wide layer matrix, so layers 0 and 8 stop colliding for every
		// object until Ignore() turns it back on at the first trigger entry.
		Physics.IgnoreLayerCollision(0,8,true);
		// Collisions and triggers stay off until active() re-enables the collider one second
		// later.
		this.collider.enabled = false;
		StartCoroutine(active());
	}
	public virtual void Start () {	
		// Start runs before the first Update copies the player position into destinationPosition,
		// so this first launch aims at the inspector value.
		this.rigidbody.velocity = (destinationPosition - this.transform.position).normalized * moveSpeed; 
	}
	public virtual void Update () {
		enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");
		if(kunfuma)
		{
			this.animation.Play("KatonJutsuPose");
			// Held at exactly 0.1 while kunfuma is set. That is not below 0.1, so rigAction is
			// skipped, and not above 1, so Correndo does not override the jutsu pose.
			moveSpeed = 0.1f;
		}
		transform.rotation = Quaternion.LookRotation(this.rigidbody.velocity.normalized); 
		if (leghtchangeposition)
		{
			// Steers straight at the player at three times moveSpeed, so 0.3 units per second
			// during LGpos or kunay. Clearing ball stops the bounce rescale below from taking
			// over.
			this.rigidbody.velocity = (destinationPosition - this.transform.position).normalized * moveSpeed * 3;
			ball = false;
		}
		
		// The coin spawns at height 7. The int Random.Range excludes its upper bound, so every
		// index of the array can be picked.
		if(inimigovida == 0){
			var EspCoinPrefab = EspCoinPrefabs[ Random.Range( 0, EspCoinPrefabs.Length)];				
			var CoinInstance = Instantiate(EspCoinPrefab, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.Euler(0,0,0));            

			Destroy(gameObject);
		}
		if(moveSpeed >= 0.1f)
		{
		
		}
		else
		{
			this.animation.Play("rigAction");
		}
		Physics.IgnoreLayerCollision(10,10,true);
		z = rigidbody.velocity.z;
		if(ball){
			// Keeps the current direction but resets speed to three times moveSpeed. For example,
			// moveSpeed 20 gives 60, and the cap of 75 below limits it to 225.
			Vector3 velocity = this.rigidbody.velocity.normalized * moveSpeed * 3; 
			rigidbody.velocity = velocity;
		}
		if (moveSpeed > 75){
			moveSpeed = 75;
		}
		if(moveSpeed > 1)
		{
			this.animation.Play("Correndo");
			this.animation["Correndo"].speed = 3;
		}
		if (Player) 
		{
			loc = Player.transform.position;
		}
		// destinationPosition still holds the previous frame's player position because it is
		// reassigned only after this check. A new atacar coroutine starts on every frame within 20
		// units.
		destinationDistance = Vector3.Distance(destinationPosition , myTransform.position);
		if(destinationDistance < 20)
		{
			StartCoroutine("atacar");
		}
		destinationPosition = loc;
	}
	public virtual IEnumerator atacar () 
	{
		ataque = true;
		yield return new WaitForSeconds(1);
		ataque = false;
	}
	public virtual void OnTriggerEnter(Collider hit)
	{
		StartCoroutine("andardirecaoatena");
		Ignore();
		Debug.Log("PaSoU");
		if(hit.name == "AreaNinjasMoverProPlayer")
		{
			Debug.Log("Eu To na Area");
			StartCoroutine("LGpos");
		}
		if(hit.name == "AreaNinjasJutsus" && podeatacar == false)
		{
			Debug.Log("Eu To na Area Menor");
			StartCoroutine("kunay");
		}
	}
	
	public virtual void OnCollisionEnter (Collision collision) {
		  if(collision.gameObject.tag == "PlayersAtaqueColisor")
		  {
			inimigovida = 0;
			MenosVida();
		  }
				Debug.Log ("HITHIT");
				ball = true;
				// These run for every collision whatever the tag, so each contact adds 1 to
				// moveSpeed, up to the cap of 75 applied in Update.
				moveSpeed += 1;
		  if(collision.gameObject.tag == "Atena")
		  {
			Debug.Log ("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
		  }
		  if(collision.gameObject.tag == "Player"){
			  Debug.Log("HiTou");
        	  ball = true;
		  	  StartCoroutine("Hit");
		  }
		  if(collision.gameObject.tag == "GroundedUp"){
			  // Each wall tag zeroes vertical speed and sets or pushes the z speed away from that
			  // wall. Right and Left take their x speed from the x and xx fields.
			  rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
			  Debug.Log("U");
		  } 
		if(collision.gameObject.tag == "GroundedRight"){
			  rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10);
			  Debug.Log("R");
		  } 
		  if(collision.gameObject.tag == "GroundedLeft"){
			  rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z +10);
			  Debug.Log("L");
		  } 
		  if(collision.gameObject.tag == "GroundedDown"){
			  rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30);
			  Debug.Log("D");
		  } 
	}
	public virtual void Ignore()
	{
		Physics.IgnoreLayerCollision(0,8,false);
	}
	public virtual IEnumerator active ()
	{
		yield return new WaitForSeconds(1);
		this.collider.enabled = true;
	}
	public virtual IEnumerator Hit ()
	{
		atacando = true;
		yield return new WaitForSeconds(5);
		atacando = false;
	}
	public virtual IEnumerator andardirecaoatena ()
	{
		andardirAtena = true;
		yield return new WaitForSeconds(0.5f);
		andardirAtena = false;
	}
	public virtual void OnDestroy()
	{
	}
	public virtual IEnumerator LGpos ()
	{
		// For 0.5 s the ninja creeps toward the player while podeatacar blocks the jutsu area.
		// Speed then returns to 20, giving 60 while steering, until the flags clear.
		moveSpeed = 0.1f;
		leghtchangeposition = true;
		podeatacar = true;
		yield return new WaitForSeconds(0.5f);
		moveSpeed = 20;
		yield return new WaitForSeconds(0);
		leghtchangeposition = false;
		podeatacar = false;
		
	}
	public virtual IEnumerator kunay ()
	{
		kunfuma = true;
		leghtchangeposition = true;
		yield return new WaitForSeconds(1);
		GameObject clone;
        clone = (GameObject)Instantiate(katon, target.transform.position, target.transform.rotation);
        // The katon prefab must carry a Rigidbody, because force is applied to the clone right
        // after it spawns.
        clone.rigidbody.AddForce(clone.transform.forward * 3000);
		leghtchangeposition = false;
		yield return new WaitForSeconds(0.5f);
		kunfuma = false;
		// Restoring speed and setting ball makes Update resume bouncing movement at 60 units per
		// second.
		moveSpeed = 20;
		ball = true;

	}
	public virtual void MenosVida()
	{
		Instantiate(explosaoninja, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
		// enemiesmortos is reloaded from PlayerPrefs here, so this adds to the total stored by every
		// enemy, even for two kills in one physics step.
		enemiesmortos = PlayerPrefs.GetInt("inimigosmortos") + 1;
		PlayerPrefs.SetInt("inimigosmortos",enemiesmortos);
	}
}
