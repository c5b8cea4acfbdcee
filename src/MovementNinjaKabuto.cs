/*
 * Drives an enemy ninja that chases the Player-tagged object, bounces off tagged walls and picks
 * between two attacks when it enters named trigger areas. segundoAtaque rolls randonsegundoattack.
 * Entering the jutsu area with a roll of 1 fires three fuuton projectiles, while entering the
 * physical area with a roll of 0 shows the chakra hands, plays Rasengan and spawns AttackZetsu.
 * The coroutines set shared fields that Update turns into velocity and animation each frame. A
 * PlayersAtaqueColisor hit records a kill, and the next Update drops a random coin and destroys
 * the ninja.
 */
using UnityEngine;
using System.Collections;

public class movementninjaKabuto : MonoBehaviour {
	public bool podeatacar;
	public int enemiesmortos;
	public GameObject explosaoninja;
	public GameObject chakrahandL;
	public GameObject chakrahandR;
	public GameObject fuuton;
	public bool kunfuma;
	public GameObject AttackZetsu;
	public GameObject target;
	public GameObject target2;
	public GameObject target3;
	public bool atacando;
	public bool leghtchangeposition = false;
	public int randonsegundoattack;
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
		// With Rasengan on layer 1, Play calls for layer-0 clips such as Correndo do not stop it,
		// so both can run at once.
		this.animation["Rasengan"].layer = 1;
		this.animation["KunayJogar"].speed = 1.5f;
		// Both hands stay hidden until chakrahand shows them for one second.
		chakrahandR.active = false;
		chakrahandL.active = false;
		Playerr = GameObject.FindGameObjectWithTag("Player");
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		Physics.IgnoreLayerCollision(0,8,true);
		this.collider.enabled = false;
		StartCoroutine(active());
	}
	public virtual void Start () {	
		this.rigidbody.velocity = (destinationPosition - this.transform.position).normalized * moveSpeed; 
	}
	public virtual void Update () {
		enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");
		if(kunfuma)
		{
			this.animation.Play("KunayJogar");
			moveSpeed = 0.1f;
		}
		// Facing always follows the rigidbody's travel direction, so every velocity change below
		// also turns the model.
		transform.rotation = Quaternion.LookRotation(this.rigidbody.velocity.normalized); 
		if (leghtchangeposition)
		{
			this.rigidbody.velocity = (destinationPosition - this.transform.position).normalized * moveSpeed * 3;
			ball = false;
		}
		if(atacando)
		{
			// This is replayed every frame for the one second that Hit keeps atacando set.
			this.animation.Play("Rasengan");
			this.animation["Rasengan"].speed = 3;
		}
		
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
			// Speed becomes three times moveSpeed in the current direction, for example 20 gives
			// 60, and the cap of 75 below limits it to 225.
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
		destinationDistance = Vector3.Distance(destinationPosition , myTransform.position);
		// destinationPosition is compared before it is refreshed, so the distance uses the
		// previous frame's player position. A new atacar coroutine starts on every frame within 20
		// units.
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
			// Entering either this area or the jutsu area rerolls randonsegundoattack to 0 or 1.
			segundoAtaque();
			StartCoroutine("LGpos");
		}
		// podeatacar stays true while LGpos runs, so entering during that half second does
		// nothing.
		if(hit.name == "AreaNinjasJutsus" && podeatacar == false)
		{
			segundoAtaque();
			Debug.Log("Eu To na Area Menor");
			if(randonsegundoattack == 1)
			{
				StartCoroutine("kunay");
			}
		}
		// This area does not reroll, so it acts on the value left by the last entry into the other
		// two areas. A value of 0 starts the physical attack, and 1 does nothing here.
		if(hit.name == "AreaNinjasFisicos" && podeatacar == false)
		{
			Debug.Log("Eu To na Area Menor");
			if(randonsegundoattack == 0)
			{
				StartCoroutine("chakrahand");
				StartCoroutine("Hit");
				// AttackZetsu spawns at target's position and rotation at the same moment the
				// hands appear.
				Instantiate(AttackZetsu, target.transform.position, target.transform.rotation);
			}
		}
	}
	
	public virtual void OnCollisionEnter (Collision collision) {
		  if(collision.gameObject.tag == "PlayersAtaqueColisor")
		  {
			inimigovida = 0;
			MenosVida();
		  }
		Debug.Log ("HITHIT");
		// These run for every collision whatever the tag, so each contact adds 1 to moveSpeed, up
		// to the cap of 75.
		ball = true;
		moveSpeed += 1;
		if(collision.gameObject.tag == "Atena")
		{
			Debug.Log ("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
		}
		// Touching the player only sets ball here, so Update keeps bouncing the ninja at three
		// times moveSpeed.
		if(collision.gameObject.tag == "Player"){
			Debug.Log("HiTou");
			ball = true;
		}
		if(collision.gameObject.tag == "GroundedUp"){
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
			Debug.Log("U");
		} 
		if(collision.gameObject.tag == "GroundedRight"){
			// Side walls set x from the x and xx fields and add 10 to z. Up and Down walls force z
			// to -30 or 30, and every wall tag zeroes vertical speed.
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
		yield return new WaitForSeconds(1);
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
		// The ninja creeps toward the player at 0.3 for half a second, then steers at 60 until the
		// flags clear after the zero-second wait.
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
		// target, target2 and target3 each spawn one fuuton and push it 3000 along that
		// transform's forward axis, so their layout sets the spread.
		clone = (GameObject)Instantiate(fuuton, target.transform.position, target.transform.rotation);
        clone.rigidbody.AddForce(clone.transform.forward * 3000);
		GameObject clone2;
		clone2 = (GameObject)Instantiate(fuuton, target2.transform.position, target2.transform.rotation);
        clone2.rigidbody.AddForce(clone2.transform.forward * 3000);
		GameObject clone3;
		clone3 = (GameObject)Instantiate(fuuton, target3.transform.position, target3.transform.rotation);
        clone3.rigidbody.AddForce(clone3.transform.forward * 3000);
		leghtchangeposition = false;
		yield return new WaitForSeconds(0.5f);
		// Clearing kunfuma and restoring speed 20 with ball makes Update return to bouncing at 60.
		kunfuma = false;
		moveSpeed = 20;
		ball = true;
		
	}
	public virtual void MenosVida()
	{
		Instantiate(explosaoninja, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
		// The stored total is read back before adding one, rather than using the field, so kills
		// by other enemies since the last Update are kept.
		enemiesmortos = PlayerPrefs.GetInt("inimigosmortos") + 1;
		PlayerPrefs.SetInt("inimigosmortos",enemiesmortos);
	}
	public virtual void segundoAtaque ()
	{
		// The int overload excludes the upper bound, so the result is 0 or 1 with equal odds.
		randonsegundoattack = Random.Range(0,2);
	}
	public virtual IEnumerator chakrahand ()
	{
		chakrahandR.active = true;
		chakrahandL.active = true;
		yield return new WaitForSeconds(1);
		chakrahandR.active = false;
		chakrahandL.active = false;
	}
}
