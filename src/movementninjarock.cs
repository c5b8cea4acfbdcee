/*
 * Drives an enemy ninja that chases the player with its rigidbody, bounces off tagged walls, and
 * reacts to two trigger areas with a burst of movement or a thrown jutsu. Awake disables its
 * collider for one second and turns off collisions between layers 0 and 8 until the first trigger
 * calls Ignore. Each frame Update clamps speed, picks an animation and sets the destination to the
 * player's position, one frame late. A hit from a player attack sets life to 0, and MenosVida
 * spawns the explosion and adds one to the stored kill count. The next Update then drops a random
 * coin and destroys the ninja. The coroutines set flags and clear them after fixed waits.
 */
using System;
using System.Collections;

[Serializable]
public class movementninjarock : UnityEngine.MonoBehaviour
{
	public bool podeatacar;
	public int enemiesmortos;
	public UnityEngine.GameObject explosaoninja;
	public UnityEngine.GameObject doton;
	public bool kunfuma;
	public UnityEngine.GameObject AttackZetsu;
	public UnityEngine.GameObject target;
	public bool atacando;
	public bool leghtchangeposition;
	public UnityEngine.Vector3 ab;
	public int inimigovida;
	public UnityEngine.Transform Player;
	public UnityEngine.GameObject Playerr;
	public UnityEngine.Transform myTransform;
	public float destinationDistance;
	public UnityEngine.Vector3 destinationPosition;
	public float moveSpeed;
	public float x;
	public float xx;
	public float z;
	public UnityEngine.Vector3 loc;
	public bool ataque;
	public bool ball;
	public bool andardirAtena;
	public UnityEngine.GameObject[] EspCoinPrefabs;
	public virtual void Awake()
	{
		animation["DotonJutsuPose"].speed = 1.7f;
		Playerr = UnityEngine.GameObject.FindGameObjectWithTag("Player");
		Player = UnityEngine.GameObject.FindGameObjectWithTag("Player").transform;
		// This setting applies to every object on layers 0 and 8, not only to this ninja; Ignore
		// turns the collisions back on when a trigger is entered.
		UnityEngine.Physics.IgnoreLayerCollision(0, 8, true);
		collider.enabled = false;
		StartCoroutine(active());
	}
	
	public virtual void Start()
	{
		// Before the first Update, destinationPosition still holds its inspector value. If it
		// equals the ninja's position, the normalized vector is zero and the ninja starts still.
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
	}
	
	public virtual void Update()
	{
		// The stored kill count is read again every frame; MenosVida reads it afresh as well.
		enemiesmortos = UnityEngine.PlayerPrefs.GetInt("inimigosmortos");
		if (kunfuma)
		{
			animation.Play("DotonJutsuPose");
			moveSpeed = 0.1f;
		}
		transform.rotation = UnityEngine.Quaternion.LookRotation(rigidbody.velocity.normalized);
		if (leghtchangeposition)
		{
			// The repositioning burst moves at three times moveSpeed toward the destination and
			// clears ball, so the bounce below does not override it.
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
			ball = false;
		}
		UnityEngine.GameObject coinPrefab;
		// The inspector value must be nonzero, or the ninja drops a coin and is destroyed on its
		// first frame.
		if (inimigovida == 0)
		{
			// The integer Random.Range excludes its upper bound, so any index of the array can be
			// picked.
			coinPrefab = EspCoinPrefabs[UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(EspCoinPrefabs))];
			UnityEngine.Object.Instantiate(coinPrefab, new UnityEngine.Vector3(transform.position.x, 7, transform.position.z), UnityEngine.Quaternion.Euler(0, 0, 0));
			UnityEngine.Object.Destroy(gameObject);
		}
		if (!(moveSpeed >= 0.1f))
		{
			animation.Play("rigAction");
		}
		UnityEngine.Physics.IgnoreLayerCollision(10, 10, true);
		z = rigidbody.velocity.z;
		UnityEngine.Vector3 bounceVelocity;
		if (ball)
		{
			// The bounce keeps the current direction but sets the speed to 3 × moveSpeed.
			bounceVelocity = rigidbody.velocity.normalized * moveSpeed * 3;
			rigidbody.velocity = bounceVelocity;
		}
		// The clamp runs after the bounce, so a moveSpeed of 80 bounces at 240 on this frame
		// before being cut to 75.
		if (!(moveSpeed <= 75))
		{
			moveSpeed = 75;
		}
		// Above 1 the run clip plays at triple speed. Between 0.1 and 1 no clip is started here.
		if (!(moveSpeed <= 1))
		{
			animation.Play("Correndo");
			animation["Correndo"].speed = 3;
		}
		if ((bool)Player)
		{
			loc = Player.transform.position;
		}
		// The distance is measured to last frame's destination, before it is refreshed below.
		// Within 20 units, a new atacar starts on every frame.
		destinationDistance = UnityEngine.Vector3.Distance(destinationPosition, myTransform.position);
		if (!(destinationDistance >= 20f))
		{
			StartCoroutine(atacar());
		}
		destinationPosition = loc;
	}
	
	public virtual IEnumerator atacar()
	{
		ataque = true;
		yield return new UnityEngine.WaitForSeconds(1);
		ataque = false;
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider hit)
	{
		// Every trigger, whatever its name, starts the short andardirAtena pulse and turns layer
		// 0/8 collisions back on.
		StartCoroutine(andardirecaoatena());
		Ignore();
		UnityEngine.Debug.Log((object)"PaSoU");
		if (hit.name == "AreaNinjasMoverProPlayer")
		{
			UnityEngine.Debug.Log((object)"Eu To na Area");
			StartCoroutine(LGpos());
		}
		// The jutsu is skipped while LGpos holds podeatacar true.
		if (hit.name == "AreaNinjasJutsus" && !podeatacar)
		{
			UnityEngine.Debug.Log((object)"Eu To na Area Menor");
			StartCoroutine(kunay());
		}
	}
	
	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (collision.gameObject.tag == "PlayersAtaqueColisor")
		{
			// An attack hit spawns the explosion here, and Update drops the coin when it sees life 0.
			inimigovida = 0;
			MenosVida();
		}
		UnityEngine.Debug.Log((object)"HITHIT");
		// Any collision starts the bounce and adds 1 to the speed, so a speed of 20 becomes 21 and
		// bounces at 63.
		ball = true;
		moveSpeed += 1;
		if (collision.gameObject.tag == "Atena")
		{
			UnityEngine.Debug.Log((object)"MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
		}
		if (collision.gameObject.tag == "Player")
		{
			UnityEngine.Debug.Log((object)"HiTou");
			ball = true;
			StartCoroutine(Hit());
		}
		// Walls: up and down set z to -30 or 30 and keep x. Right and left set x from the x or xx
		// fields and add 10 to z.
		if (collision.gameObject.tag == "GroundedUp")
		{
			rigidbody.velocity = new UnityEngine.Vector3(rigidbody.velocity.x, 0, -30);
			UnityEngine.Debug.Log((object)"U");
		}
		if (collision.gameObject.tag == "GroundedRight")
		{
			rigidbody.velocity = new UnityEngine.Vector3(x, 0, rigidbody.velocity.z + 10);
			UnityEngine.Debug.Log((object)"R");
		}
		if (collision.gameObject.tag == "GroundedLeft")
		{
			rigidbody.velocity = new UnityEngine.Vector3(xx, 0, rigidbody.velocity.z + 10);
			UnityEngine.Debug.Log((object)"L");
		}
		if (collision.gameObject.tag == "GroundedDown")
		{
			rigidbody.velocity = new UnityEngine.Vector3(rigidbody.velocity.x, 0, 30);
			UnityEngine.Debug.Log((object)"D");
		}
	}
	
	public virtual void Ignore()
	{
		UnityEngine.Physics.IgnoreLayerCollision(0, 8, false);
	}
	
	public virtual IEnumerator active()
	{
		yield return new UnityEngine.WaitForSeconds(1);
		collider.enabled = true;
	}
	
	public virtual IEnumerator Hit()
	{
		atacando = true;
		yield return new UnityEngine.WaitForSeconds(5);
		atacando = false;
	}
	
	public virtual IEnumerator andardirecaoatena()
	{
		andardirAtena = true;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		andardirAtena = false;
	}
	
	public virtual void OnDestroy()
	{
	}
	
	/// <summary>
	/// For half a second the ninja bursts toward the player at 0.1 × 3 = 0.3, then moves at speed
	/// 20 once the flags clear.
	/// </summary>
	public virtual IEnumerator LGpos()
	{
		moveSpeed = 0.1f;
		leghtchangeposition = true;
		podeatacar = true;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		moveSpeed = 20;
		yield return new UnityEngine.WaitForSeconds(0);
		leghtchangeposition = false;
		podeatacar = false;
	}
	
	/// <summary>
	/// While kunfuma is on, Update forces moveSpeed to 0.1, so the end of this coroutine sets it
	/// back to 20. The doton spawns at target's position after one second and is pushed forward
	/// with a force of 3000.
	/// </summary>
	public virtual IEnumerator kunay()
	{
		kunfuma = true;
		leghtchangeposition = true;
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.GameObject clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(doton, target.transform.position, target.transform.rotation);
		clone.rigidbody.AddForce(clone.transform.forward * 3000);
		leghtchangeposition = false;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		kunfuma = false;
		moveSpeed = 20;
		ball = true;
	}
	
	/// <summary>
	/// Spawns the explosion at height 5, then saves the stored kill count plus one for every ninja
	/// to read.
	/// </summary>
	public virtual void MenosVida()
	{
		UnityEngine.Object.Instantiate(explosaoninja, new UnityEngine.Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
		enemiesmortos = UnityEngine.PlayerPrefs.GetInt("inimigosmortos") + 1;
		UnityEngine.PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
	}
}
