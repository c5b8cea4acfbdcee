/*
 * Steers an enemy's rigidbody toward the player's position, faces it along its velocity and picks
 * an animation from moveSpeed. Entering trigger areas starts timed coroutines: a dash (LGpos) or a
 * jutsu that launches the suiton prefab (kunay). Collisions speed it up and bounce it off tagged
 * walls. A hit from the player's attack zeroes inimigovida, which leads to a random coin drop.
 * Kill counts live in PlayerPrefs under inimigosmortos.
 */
using UnityEngine;
using System.Collections;

public class movementninjamist : MonoBehaviour
{

	public bool podeatacar = new bool();
	public int enemiesmortos;
	

	public GameObject explosaoninja;
	public GameObject suiton;
	public bool kunfuma = new bool();
	public GameObject AttackZetsu;
	public GameObject target;
	public bool atacando = false;
	public bool leghtchangeposition = new bool();
	public Vector3 ab = new Vector3();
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
	public bool ataque = new bool();
	public bool ball = new bool();
	public bool andardirAtena = new bool();
	public GameObject[] EspCoinPrefabs;

	public void Awake ()
	{
		animation["SuitonJutsuPose"].speed = 1.5f;
		Playerr = GameObject.FindGameObjectWithTag ("Player");
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		Physics.IgnoreLayerCollision(0, 8, true);
		// The collider stays off for one second after spawn; active() turns it back on.
		collider.enabled = false;
		StartCoroutine (active());
		
	}

	public void Start ()
	{
		// Initial push toward destinationPosition as set in the inspector, since Update only
		// overwrites it with the player's position afterwards.
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;


	}

	public void Update ()
	{
		// Reloaded every frame; MenosVida increments the shared saved count, not a stale
		// per-enemy one.
		enemiesmortos = PlayerPrefs.GetInt ("inimigosmortos");

		if (kunfuma == true) 
		{
			animation.Play ("SuitonJutsuPose");
			moveSpeed = 0.1f;
		}
        
        transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized);
        if (leghtchangeposition == true) 
		{
			// While dashing or casting, velocity is re-aimed each frame at three times moveSpeed.
			// ball is cleared so the later ball branch is skipped this frame.
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
			ball = false;
		}

		// Only exactly 0 triggers this; the coin spawns at height 7 with no rotation.
		if (inimigovida == 0)		
		{
			GameObject EspCoinVanilo;
			EspCoinVanilo = EspCoinPrefabs [Random.Range (0, EspCoinPrefabs.Length)];
			Instantiate(EspCoinVanilo, new Vector3 (transform.position.x, 7, transform.position.z), Quaternion.Euler(0,0,0));
			
			Destroy(gameObject);	
		}

		// At exactly 0.1 (set by kunfuma or LGpos) this is false, so the jutsu pose played above
		// is not replaced.
		if (moveSpeed < 0.1f)
		{
		animation.Play ("rigAction");
		}
		
		Physics.IgnoreLayerCollision(10, 10, true);
		z = rigidbody.velocity.z;

		if (ball == true) 
		{
			Vector3 movementvector = rigidbody.velocity.normalized * moveSpeed * 3;
			rigidbody.velocity = movementvector;
		}

		if (moveSpeed > 75)
		{
			moveSpeed = 75;	
		}

		
		if (moveSpeed > 1)
		{
		animation.Play ("Correndo");
		animation["Correndo"].speed = 3;
		}
		
		if(Player)
		{
			loc=Player.transform.position;
		}

        // Uses destinationPosition from the previous frame, because it is refreshed from loc only
        // at the end of Update.
        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);

        if (destinationDistance < 20)
        {
            // A new atacar coroutine starts every frame within 20 units, so overlapping runs can
            // keep ataque true.
            StartCoroutine(atacar());
        }

		
		destinationPosition = loc;
	}

    public IEnumerator atacar()
    {
        ataque = true;
        yield return new WaitForSeconds(1);
        ataque = false;
    }

	public void OnTriggerEnter (Collider hit)
	{
		StartCoroutine(andardirecaoatena());
		// Any trigger re-enables the layer 0–8 collisions that Awake disabled.
		Ignore();
		Debug.Log("PaSoU");
		if(hit.name == "AreaNinjasMoverProPlayer")
		{
			Debug.Log("Eu To na Area");
			StartCoroutine ( LGpos() );
	}

		if (hit.name == "AreaNinjasJutsus")
		{
			// podeatacar is true during LGpos, blocking a jutsu while dashing.
			if (podeatacar == false)
			{
			Debug.Log("Eu To na Area Menor");
			StartCoroutine (kunay());
			
			}
		}
    }

	public void OnCollisionEnter(Collision collision)
    {

		if (collision.gameObject.tag == "PlayersAtaqueColisor") 
		{
			// The explosion is dropped here; the next Update, seeing inimigovida at 0, drops the coin
			// and destroys the object.
			inimigovida = 0;
			MenosVida();
		}

		Debug.Log ("HITHIT");
		ball = true;
		// Runs for every collision: each bump adds 1 to speed, capped at 75 in Update, and sets
		// ball, which holds three times that speed along the current heading.
		moveSpeed = moveSpeed + 1;


		if (collision.gameObject.tag == "Atena")
        { 
			Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
        }

		if (collision.gameObject.tag == "Player")
        {
			Debug.Log("HiTou");
			ball = true;
            StartCoroutine(Hit());
        }

		else if (collision.gameObject.tag == "GroundedUp") 
		{
			// Boundary walls zero y and either set z to ±30 or add 10 to it; x and xx are
			// inspector values used as the new x.
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
			Debug.Log ("U");

		}

		else if (collision.gameObject.tag == "GroundedRight") 
		{
			rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10);
			Debug.Log ("R");
		}

		else if (collision.gameObject.tag == "GroundedLeft") 
		{
			rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z + 10);
			Debug.Log ("L");
		}

		else if (collision.gameObject.tag == "GroundedDown") 
		{
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30);
			Debug.Log ("D");
		}

    }
	public void Ignore ()
	{
		Physics.IgnoreLayerCollision(0, 8, false);
	}

	public IEnumerator active ()
	{
		yield return new WaitForSeconds(1);
		collider.enabled = true;
	}

	public IEnumerator Hit ()
	{
        atacando = true;
		yield return new WaitForSeconds(5);
		atacando = false;
	}

	public IEnumerator andardirecaoatena ()
	{
		andardirAtena = true;
		yield return new WaitForSeconds(0.5f);
		andardirAtena = false;
	}

	public void OnDestroy ()
	{
	}

	public IEnumerator LGpos ()
	{
		moveSpeed = 0.1f;
		leghtchangeposition = true;
		podeatacar = true;
		yield return new WaitForSeconds (0.5f);
		moveSpeed = 20;
		yield return new WaitForSeconds (0);
		leghtchangeposition = false;
		podeatacar = false;
	}

	public IEnumerator kunay ()
	{
		kunfuma = true;
		leghtchangeposition = true;
		yield return new WaitForSeconds (1);
		// Spawned at the target object's pose after a one-second windup and pushed with force 3000
		// along its forward axis.
		GameObject clone = (GameObject)Instantiate(this.suiton, target.transform.position, target.transform.rotation);
		clone.rigidbody.AddForce(clone.transform.forward * 3000);
		leghtchangeposition = false;
		yield return new WaitForSeconds (0.5f);
		kunfuma = false;
		moveSpeed = 20;
		ball = true;

	}

	public void MenosVida ()
	{
		Instantiate(explosaoninja, new Vector3 (transform.position.x, 5, transform.position.z), transform.rotation);
		// Increments the saved count by one per call.
		enemiesmortos = PlayerPrefs.GetInt("inimigosmortos") + 1;
		PlayerPrefs.SetInt ("inimigosmortos", enemiesmortos);
	}
}
