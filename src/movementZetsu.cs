/*
 * Moves an enemy rigidbody toward the object tagged "Player" and turns it to face its own
 * velocity. The player is found once in Awake and re-aimed at each frame, one frame behind. Named
 * trigger volumes either start the LGpos slow-and-steer burst or spawn AttackZetsu at the target
 * object. A hit from an object tagged PlayersAtaqueColisor spawns explosaoninja and adds one to
 * the saved "inimigosmortos" count. It also zeroes inimigovida, so the next Update drops a random
 * coin prefab and destroys the enemy. Other collisions speed the enemy up, with moveSpeed capped
 * at 75, and walls with Grounded tags overwrite velocity.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class movementZetsu : MonoBehaviour {
	
	public bool podeatacar; 
	
	public int enemiesmortos;
	
	public GameObject explosaoninja;
	
	public GameObject kunai;
	
	public GameObject AttackZetsu;
	
	public GameObject target; 
	
	public bool atacando; 
	
	public bool leghtchangeposition;
	
	public Vector3 ab;
	
	public int inimigovida;
	
	public Transform Player;
	
	public GameObject Playerr;
	
	public Transform myTransform;				// this transform
	
	public float destinationDistance;		// Distance from enemy to destination
	
	public Vector3 destinationPosition;			// Destination that enemy is heading for
	
	public float moveSpeed;
	
	public float x;
	
	public float xx;
	
	public float z;
	
	public Vector3 loc;
	
	public bool ataque;
	
	public GameObject[] EspCoinPrefabs; 
	
	public bool ball;
	
	public bool andardirAtena;
		
	void Awake() {
		
		kunai.active = false;
		Playerr = GameObject.FindGameObjectWithTag("Player"); 
		// Cached once here. Update checks Player before reading it, so loc keeps the last known
		// position if the player object is destroyed.
		Player = GameObject.FindGameObjectWithTag("Player").transform; 
		
		// This is a scene-wide setting; Ignore() turns layer 0/8 collisions back on at the first
		// trigger entry.
		Physics.IgnoreLayerCollision( 0, 8, true );
			
		// No trigger or collision events fire during the first second, until active() turns the
		// collider back on.
		collider.enabled = false; 
			
		StartCoroutine(active());
		
	}
	
	void Start () {
		
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed ;
		
	}
	
	void Update () {
		
		// Re-read every frame, as MenosVida increments the latest saved total.
		enemiesmortos = PlayerPrefs.GetInt ("inimigosmortos");
		
		transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized); 
		
		
		
		if(leghtchangeposition == true)
		{	
			// Steers at three times moveSpeed; LGpos's 0.1 gives a speed of 0.3.
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
			
			ball = false;		
		}
		
		// The collision handler zeroes this after MenosVida has already spawned the explosion, so
		// this frame only adds the coin and the destroy.
		if(inimigovida == 0)
		{
			
			// The upper bound is exclusive, so any index from 0 to Length-1 can be picked.
			var espscoins = EspCoinPrefabs[Random.Range(0, EspCoinPrefabs.Length)];
			
			
			Instantiate(espscoins, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.Euler(0, 0 , 0));
			
			Destroy (gameObject);
			
		}
		
		Physics.IgnoreLayerCollision(10, 10, true);
			
		z = rigidbody.velocity.z  ;
		
		if(ball)
			
		{
			
			// Keeps direction at three times moveSpeed; for example, a moveSpeed of 23 gives 69.
			var v3bb = rigidbody.velocity.normalized * moveSpeed * 3;
			
			rigidbody.velocity = v3bb;
		}
		
		
		
		// With the cap, the ball speed tops out at 225.
		if(moveSpeed > 75 ) 
		{
			moveSpeed = 75;
			
		}
		
		// Catches LGpos's 0.1 slow-down and plays Correndo at triple speed.
		if(moveSpeed <= 1) 
			
		{
			
			animation.Play("Correndo");
			animation["Correndo"].speed = 3;
			
		} 
		
		
		if(Player)
			loc = Player.transform.position ;
		
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position); 
		
		// A new atacar starts on each frame at 20 units or more; each one sets ataque true and
		// clears it a second later.
		if(destinationDistance>= 20)
			
		{ 
			
			StartCoroutine (atacar());
			
		}
		
		destinationPosition = loc;
		
	}
	
	IEnumerator atacar ( ) 
	{
		
		ataque = true;
		
		yield return new WaitForSeconds(1);
		
		
		ataque = false;
		
	}
	
	
	void OnTriggerEnter(Collider hit)
	{ 
		
		StartCoroutine(andardirecaoatena());
		
		Ignore();
		
		Debug.Log( "PaSoU" ); 
		
		if(hit.name == "AreaNinjasMoverProPlayer")
		{
			Debug.Log( "Eu To na Area" ); 
			
			StartCoroutine(LGpos());
		}
		
		// Skipped while LGpos holds podeatacar true. Otherwise AttackZetsu is spawned with the
		// target object's position and rotation.
		if(hit.name == "AreaNinjasFisicos"&& podeatacar == false)
		{
			Debug.Log( "Eu To na Area Menor" );
			
			Instantiate(AttackZetsu, target.transform.position, target.transform.rotation);
		}
		
	}
	
	void OnCollisionEnter(Collision collision) {
		
		
		// This hit also runs through every check below, so ball is set and moveSpeed still rises
		// by 1.
		if ( collision.gameObject.tag == "PlayersAtaqueColisor" ) 
		{
			
			inimigovida = 0;
			
			MenosVida();
			
		}
		
		
		Debug.Log( "HITHIT" ); 
		
		ball = true;
		
		moveSpeed += 1;
		
		if ( collision.gameObject.tag == "Atena" )
			
		{
			
			Debug.Log( "MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu" );
			
		}
		if ( collision.gameObject.tag == "Player" ) 
			
		{
			
			Debug.Log( "HiTou" );
			
			ball = true;
			
			StartCoroutine(Hit());
			
		}
		
		// Each Grounded tag zeroes y. Up and Down fix z at -30 and +30; Right and Left use x or xx
		// and add 10 to z.
		if ( collision.gameObject.tag == "GroundedUp" ) 
			
		{
			
			rigidbody.velocity = new Vector3(  rigidbody.velocity.x,  0,  -30 );
			
			Debug.Log( "U" );
			
		}
		
		if ( collision.gameObject.tag == "GroundedRight" ) 
			
		{
			
			rigidbody.velocity = new Vector3(  x,  0 ,  rigidbody.velocity.z + 10 );
			
			Debug.Log( "R" ); 
			
		}
		
		if ( collision.gameObject.tag == "GroundedLeft" ) 
			
		{
			
			rigidbody.velocity = new Vector3(  xx,  0 ,  rigidbody.velocity.z + 10 );
			
			Debug.Log( "L" );
			
		}
		
		if ( collision.gameObject.tag == "GroundedDown" ) 
			
		{
			
			rigidbody.velocity = new Vector3(  rigidbody.velocity.x,  0 ,  30 );
			
			Debug.Log( "D" );
			
		}
		
	}
	
	public void  Ignore()
	{
		
		Physics.IgnoreLayerCollision( 0, 8, false );
	}
	
	IEnumerator active()
	{
		yield return new WaitForSeconds(1);
		collider.enabled = true;
		
	}
	
	IEnumerator Hit()
	{
		
		atacando = true; 
		
		yield return new WaitForSeconds(5);
		
		atacando = false;
		
	}
	
	IEnumerator andardirecaoatena()
	{
		andardirAtena = true; 
		
		yield return new WaitForSeconds(0.5f);
		
		andardirAtena = false;
		
	}
	
	// Chama quando destruir
	void OnDestroy () {
		
	}
	
	/// <summary>
	/// After half a second, moveSpeed becomes 23, which the ball rescale turns into a speed of 69.
	/// The flags clear after a zero-second wait.
	/// </summary>
	IEnumerator LGpos()
	{
		
		moveSpeed = 0.1f; 
		
		leghtchangeposition = true;
		
		podeatacar = true;
		
		yield return new WaitForSeconds(0.5f);
		
		moveSpeed = 23 ;
		
		yield return new WaitForSeconds(0);
		
		leghtchangeposition = false;
		
		podeatacar = false;
		
	}
	
	/// <summary>
	/// Spawns explosaoninja at height 5, then reads the saved count and stores it plus one. A
	/// missing key reads as 0 and is stored as 1; a stored 4 becomes 5.
	/// </summary>
	public void MenosVida( )
	{
		
		
		
		Instantiate(explosaoninja, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
		
		
		enemiesmortos = PlayerPrefs.GetInt("inimigosmortos") + 1;
		
		PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
		
	}
	
}
