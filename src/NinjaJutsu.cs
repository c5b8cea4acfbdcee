/*
 * Drives an enemy rigidbody toward the object tagged "Player". Each frame it re-aims at the
 * player's position from the previous frame and turns to face its own velocity. Trigger volumes,
 * matched by name, start timed coroutines. One slows the enemy and steers it straight at the
 * player; the other also throws a fuuma projectile from the target object. Collisions raise
 * moveSpeed, which is capped at 150, and set ball so Update rescales velocity; walls with Grounded
 * tags overwrite velocity outright. The coroutines talk to Update only through boolean flags, and
 * when inimigovida is zero a random EspCoinPrefabs entry is dropped and the enemy destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class NinjaJutsu : MonoBehaviour {
	
	public bool podeatacar; 
	
	public GameObject kunai;
	
	public GameObject fuuma;
	
	public bool kunfuma;
	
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
		
		// rigAction_012 is the clip played while kunfuma is set during the throw, at 1.5 times
		// normal speed.
		animation["rigAction_012"].speed = 1.5f;
		kunai.active = false;
		Playerr = GameObject.FindGameObjectWithTag("Player"); 
		
		// IgnoreLayerCollision is scene-wide, so layers 0 and 8 stay apart until some enemy enters
		// a trigger and calls Ignore().
		Physics.IgnoreLayerCollision( 0, 8, true );
			
		// With the collider off, no trigger or collision events fire until active() turns it back
		// on one second later.
		collider.enabled = false; 
			
		StartCoroutine(active());
		
	}
	
	void Start () {
		
		// Runs before any Update, so the launch direction uses whatever destinationPosition holds
		// from the Inspector.
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed ;
		
	}
	
	void Update () {
		
		
		// During kunay's one-and-a-half-second throw, moveSpeed is pinned to 0.1 every frame.
		if(kunfuma)
		{
			
			animation.Play("rigAction_012");
			moveSpeed = 0.1f;
			
			
		}
		
		transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized); 
		
		// Steers straight at the target at three times moveSpeed, so the 0.1 set by LGpos or kunay
		// gives a speed of 0.3. Clearing ball keeps the rescale below from overriding this.
		if(leghtchangeposition == true)
		{	
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
			
			ball = false;		
		}
		
		if(atacando == true)
		{
			animation.Play("rigAction_005");
			animation["rigAction_005"].speed = 3 ; 
			
		}
		
		// Only an exact zero triggers the drop, and this class never writes inimigovida itself.
		if(inimigovida == 0)
		{
			
			// The integer Random.Range excludes its upper bound, so the index runs from 0 to
			// Length-1.
			var espscoins = EspCoinPrefabs[Random.Range(0, EspCoinPrefabs.Length)];
			
			
			Instantiate(espscoins, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.Euler(0, 0 , 0));
			
			Destroy (gameObject);
			
		}
		
		// The empty branch means rigAction plays only when moveSpeed is below 0.1.
		if(moveSpeed >= 0.1f) {
			
		}
		
		
		else
		{
			
			animation.Play ("rigAction") ;
			
		}
		
		Physics.IgnoreLayerCollision(10, 10, true);
			
		z = rigidbody.velocity.z  ;
		
		// Keeps the current direction at a speed of three times moveSpeed; for example, a hit that
		// raises moveSpeed from 50 to 51 gives a speed of 153.
		if(ball)
			
		{
			
			var v3bb = rigidbody.velocity.normalized * moveSpeed * 3;
			
			rigidbody.velocity = v3bb;
		}
		
		
		
		// Caps moveSpeed at 150 after the rescale above has run, so the ball speed tops out at
		// 450.
		if(moveSpeed > 150 ) 
		{
			moveSpeed = 150;
			
		}
		
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		
		// destinationDistance here still holds last frame's value, because it is recomputed
		// further down.
		if(ataque == true && destinationDistance >= 50 ) 
		{
			
			animation.Play ("rigAction_006") ;
			
		}
		if(moveSpeed <= 1) 
			
		{
			
			animation.Play("rigAction_008");
			animation["rigAction_008"].speed = 3;
			
		} 
		
		
		loc = Player.transform.position ;
		
		// destinationPosition is updated to loc only after this line, so the distance is measured
		// to the player's previous-frame position.
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position); 
		
		// At 20 units or more, a new atacar starts on every such frame, and each one holds ataque
		// true for about a second.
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
	
	
	/// <summary>
	/// Every trigger entry restores layer 0/8 collisions; the area names then choose any extra
	/// behaviour.
	/// </summary>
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
		
		// podeatacar is true during LGpos's half second, so entering this area then skips the
		// throw.
		if(hit.name == "AreaNinjasJutsus"&& podeatacar == false)
		{
			Debug.Log( "Eu To na Area Menor" );
			
			StartCoroutine(kunay());
			
		}
		
	}
	
	/// <summary>
	/// Each collision of any kind sets ball and adds 1 to moveSpeed before the tag checks run.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		
		Debug.Log( "HITHIT" ); 
		
		ball = true;
		
		moveSpeed += 1;
		
		if ( collision.gameObject.tag == "Atena" )
			
		{
			
			Debug.Log( "MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu" );
			
		}
		// Hit keeps atacando true for five seconds, and Update plays rigAction_005 at triple speed
		// while it is set.
		if ( collision.gameObject.tag == "Player" ) 
			
		{
			
			Debug.Log( "HiTou" );
			
			ball = true;
			
			StartCoroutine(Hit());
			
		}
		
		// Each Grounded tag zeroes y. Up and Down set z to -30 and +30; Right and Left take x or
		// xx from the Inspector and add 10 to z.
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
	/// Slows the enemy to 0.1 and steers it at the player for half a second, blocking the throw
	/// meanwhile. It then sets moveSpeed to 50 and clears both flags after a zero-second wait.
	/// </summary>
	IEnumerator LGpos()
	{
		
		moveSpeed = 0.1f; 
		
		leghtchangeposition = true;
		
		podeatacar = true;
		
		yield return new WaitForSeconds(0.5f);
		
		moveSpeed = 50;
		
		yield return new WaitForSeconds(0);
		
		leghtchangeposition = false;
		
		podeatacar = false;
		
	}
	
	/// <summary>
	/// Holds the enemy slowed and steering for one second, then spawns fuuma at the target's pose
	/// and pushes it with force 6000 along its forward. Half a second later it restores moveSpeed
	/// to 50 and sets ball, for a speed of 150.
	/// </summary>
	IEnumerator kunay()
	{
		
		kunfuma = true;
		
		leghtchangeposition =  true;
		
		yield return new WaitForSeconds(1.00f); 
		
		GameObject clone; 
		
		clone = Instantiate(fuuma, target.transform.position, target.transform.rotation) as GameObject;
		
		clone.rigidbody.AddForce(clone.transform.forward * 6000);
		
		leghtchangeposition = false;
		
		yield return new WaitForSeconds(0.5f);
		
		kunfuma = false;
		
		moveSpeed = 50; 
		
		ball = true;
		
	}
	
}
