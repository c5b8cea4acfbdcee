/*
 * Drives a player character. Each frame it clamps health to 0..3 and stores it under the "VIDA"
 * preference key, and it counts down two timers: a short guard after GUI touches and the
 * special-attack cooldown, which greys the special button. It also walks the character toward a
 * point on a horizontal plane picked with Fire3 or a touch. Triggers and collisions change the
 * same shared fields: pickups add health or coins saved to PlayerPrefs, and enemy contacts raise
 * attack flags. Coroutines turn flags and effect objects on for fixed spans of seconds, and Update
 * reads those flags on later frames to play animations and scale effects.
 */
using UnityEngine;
using System.Collections;

public class tobiramamove : MonoBehaviour {

	/// <summary>
	/// While true, Update pushes the character backward at 50 units per second; MenosVida holds it
	/// true for 0.7 seconds.
	/// </summary>
	public bool hitado = false;
	public GameObject meucolisor;
	public GameObject[] target; 
	public GameObject suiton;
	public GameObject suiton1;
	public GameObject suitojutsu;
	public GameObject suitojutsu1;
	public bool sja = false;
	public GameObject suitoColisor;
	public GameObject suitojutsuColisor;
	public GameObject targetsuiton;
	public bool sj = false;
	public bool odama = false;
	public bool odamaanim = false;
	public GameObject vidabarra;
	/// <summary>
	/// Health. Update clamps it to 0..3 every frame, and at 0 it sends the defeat message.
	/// </summary>
	public int vida = 0;
	public GameObject recuperaeffect;
	public GameObject Derrota;
	public AudioSource socosound;
	public AudioSource tomanoDano;
	public AudioSource Walksound;
	public AudioSource soundEspecial;
	
	public GUIText Displaydinheiro;
	public int dinheiro;
	public int dinheiroSilver;
	public int dinheiroSoul;
	public Transform Enemy;
	
	public Transform myTransform;					//this transform
	/// <summary>
	/// Holds the distance measured on the previous frame, because the movement step reads it before
	/// it is measured again.
	/// </summary>
	public float destinationDistance;
	
	public Vector3 destinationPosition;
	/// <summary>
	/// Also works as a state marker that other code compares exactly: 75 means walking from input,
	/// 100 means after an enemy contact, and 0 means idle.
	/// </summary>
	public float moveSpeed = 0; 						//how fast the player my move
	
	public bool congelado = false;
	public Transform ATK;
	public bool atkanim = false;
	public bool ataque = false;
	public bool MenosVelocidade = false;
	
	
	
	public GameObject projectile;
    public float fireRate = 0.01F;
    /// <summary>
    /// Earliest Time.time at which Recuperacao may heal again.
    /// </summary>
    private float nextFire = 0.0F;
	
	public bool meteoro = false;
	public GameObject Mira;
	
	//MAGIAETIMER
	
	public GUITexture BotaoEspecial;
	public Color cor;
	/// <summary>
	/// Seconds of special cooldown left; 0 means the special is ready.
	/// </summary>
	public float attackTimer = 0;
	public float cooldown = 5;
	
	/// <summary>
	/// Red, green, blue and alpha of the special button colour while it is ready.
	/// </summary>
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	
	public float TimerM = 0;
	public GUIText timermagia;
	
	public bool tocandoemGUIs;
	/// <summary>
	/// Seconds left during which input counts as a GUI touch and does not move the character; the
	/// starting 3 blocks movement for the first three seconds.
	/// </summary>
	public float tGUI = 3;
	
	public GameObject alvo;
	public bool alvoativ;
	
    public void Awake()
    {
		// Layer 1 lets the hit animation play over the base-layer animations, at double speed.
		animation["Hitado"].layer = 1;
		animation["Hitado"].speed = 2;
		
		meucolisor = GameObject.FindGameObjectWithTag("Player");
		Derrota = GameObject.Find("Derrota");
		// Coin counts carry over between sessions through PlayerPrefs; a missing key reads as 0.
		dinheiro = PlayerPrefs.GetInt("Dinheiro");
		dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
		dinheiroSoul = PlayerPrefs.GetInt("DinheiroSoul");
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		ATK.active = false;
	}
	public void Start () 
	{
		// meucolisor is the object tagged Player found in Awake; MenosVida turns its collider off
		// and back on during hits.
		meucolisor.collider.enabled = true;
		suiton.active = false;
		suiton1.active = false;
		suitojutsu.active = false;
		suitojutsu1.active = false;
		alvo.active = false;
		
		myTransform = transform;													//cache transform
		// Starting the destination at the current position keeps the character still until the
		// first move order.
		destinationPosition = myTransform.position;		
		this.vidabarra = GameObject.FindGameObjectWithTag("vidabara");

		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
		BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		
		timermagia.active = false;
	}
	
	public void Update()
	{
	
		
		// vida1 reads this key every frame to draw the hearts.
		PlayerPrefs.SetInt("VIDA",vida);
		
		target = GameObject.FindGameObjectsWithTag("Enemy");
		
		//vida
		if(vida > 3)
		{
			vida = 3;
		}
		if(vida < 0)
		{
			vida = 0;
		}
		if(vida == 0)
		{
			// Update keeps running until the object is destroyed half a second later, so Perdeu is
			// sent on each of those frames.
			Derrota.SendMessage("Perdeu",SendMessageOptions.DontRequireReceiver);
			Destroy(this.gameObject,0.5f);
		}
		
		
		// Example: a tap sets tGUI to 0.5; after 0.5 seconds the countdown clamps it to 0, and the
		// next frame clears tocandoemGUIs.
		if(tGUI == 0)
			tocandoemGUIs = false;
		if(tGUI <= 0)
		{
		}
		else
		{
			tocandoemGUIs = true;
			tGUI -= Time.deltaTime;
			
			if (tGUI < 0)
				tGUI = 0;
		}

		
		if(alvoativ == true)
		{
			alvo.active = true;
		}
		if(alvoativ == false)
		{
			alvo.active = false;
		}
		
		
		// Ready state: the button gets the aa..aaaaa colour and the countdown text is hidden.
		if(attackTimer == 0)
		{
			cor = new Color(aa,aaa,aaaa,aaaaa);
			timermagia.active = false;
		}
		if(attackTimer <= 0)
		{
		}
		else
		{
			timermagia.active = true;
			// The text is rounded to whole seconds, so 4.3 seconds left shows "4".
			timermagia.text = attackTimer.ToString("0");
			cor = new Color(0.5f,0.5f,0.5f,0.2f);
			attackTimer -= Time.deltaTime;
			
			if (attackTimer < 0)
				attackTimer = 0;
		}
		//Cor Magia
		BotaoEspecial.guiTexture.color = cor;
		
		//mana
		Displaydinheiro.text = dinheiro.ToString();
		
		//MagiaSuiton
		if(Input.GetMouseButtonDown(0) &&  BotaoEspecial.HitTest(Input.mousePosition))
		{	tocandoemGUIs = true;
			// The guard stops this same click from also counting as a move order.
			tGUI = 0.5f;
			// The special starts only when the cooldown is over; suitonjutsu sets attackTimer back
			// to cooldown.
			if(attackTimer == 0)
			{
				soundEspecial.Play();
				StartCoroutine(suitonjutsu());
			}
		}
		
		if(hitado) 
		{
			transform.Translate(Vector3.back * Time.deltaTime*50);
		}
		
		if(sj)
		{
			animation.Play("SuitonJutsuTobirama");
			animation["SuitonJutsuTobirama"].speed = 2;
		}
		
		
		if(sja)
		{
			// While sja is set, both water effects spin 3 degrees per frame and grow 0.03 units
			// per second on x and y; otherwise their scale snaps back to 0.09.
			suitojutsu.transform.Rotate(Vector3.forward * 3);
			suitojutsu1.transform.Rotate(Vector3.forward * 3);
			suitojutsu.transform.localScale = suitojutsu.transform.localScale + new Vector3(0.03f*Time.deltaTime,0.03f*Time.deltaTime,0);
			suitojutsu1.transform.localScale = suitojutsu1.transform.localScale + new Vector3(0.03f*Time.deltaTime,0.03f*Time.deltaTime,0);
		}
		
		if(sja == false)
		{
			suitojutsu.transform.localScale = new Vector3(0.09f,0.09f,0.09f);
			suitojutsu1.transform.localScale = new Vector3(0.09f,0.09f,0.09f);
		}
		
		if(odamaanim)
		{
			animation.Play("SuitonAtaqueTobirama");
			animation["SuitonAtaqueTobirama"].speed = 3;
		}
		
		/////////////////////////////////////////POINTER///////////////////////////////////////////
	
		Plane playerPlan = new Plane(Vector3.up, myTransform.position);				// This one looks at our mouse!
		
		// hitdist stays 0 until a Raycast fills it, so point starts at the ray origin.
		float hitdist = 0.0f;
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
        Vector3 point = ray.GetPoint(hitdist);
		
        Quaternion targetRotation = Quaternion.LookRotation(point - transform.position);
		
		///////////////////////////////FIM DO POINTER////////////////////////////////////////////
		
		
		if(ataque)
		{
			animation.Play("SuitonAtaqueTobirama");
			animation["SuitonAtaqueTobirama"].speed = 3;
		}
		// While slowed, any positive speed drops to 37.5, half the walking speed of 75.
		if(MenosVelocidade && moveSpeed > 0)
		moveSpeed = 37.5f;
		
		if(congelado)
		moveSpeed = 0;
		
		if(moveSpeed == 0)
		{
			Walksound.Stop();
			animation.CrossFade("Parado");
		}
		// Below speed 50, layers 9 and 10 ignore each other; each new move order sets speed 75 and
		// turns that collision back on.
		if(moveSpeed < 50)
		Physics.IgnoreLayerCollision(9, 10, true);
		
		
		if(atkanim == true)
		{
			
			animation.CrossFade("SuitonAtaqueTobirama");
				animation["SuitonAtaqueTobirama"].speed = 3;
			
		}
		
		if(moveSpeed > 1)
		{
			animation.Play("Correndo");
			animation["Correndo"].speed = 3;
		}
		
		// The character stops within 3 units of the destination, and the check below then zeroes
		// the speed.
		if(destinationDistance > 3f) 			//if the distance to the target is greater than 3, then move, else don't
			myTransform.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);
		
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position); 
		//the destinationDistance variable is the distance between the player and the target
		
	
		if(destinationDistance < 3f)
		{			
			moveSpeed = 0;
		}
		
		//Mouse movimentation 
		if (Input.GetButton("Fire3") && !tocandoemGUIs) 
		{
			moveSpeed = 75;
			wSound();
			Physics.IgnoreLayerCollision (9, 10, false);
			
			// The mouse ray hits a horizontal plane through the character; the hit becomes both
			// the destination and the facing direction.
			if (playerPlan.Raycast(ray,out hitdist ))
			{
				destinationPosition = ray.GetPoint(hitdist);
				point = ray.GetPoint(hitdist);
				targetRotation = Quaternion.LookRotation(point - transform.position);
				myTransform.rotation = targetRotation;
			} 
		}
		
		//Touch screen movimentation 
		
		
		foreach (Touch touch in Input.touches) { //paralling the movement to focus on the screen touch system 
        	// For every touch, this loop scans all touches, and any touch that has just begun
        	// starts a move when no GUI touch is active; the target comes from the ray built from
        	// Input.mousePosition.
        	int i = 0;
        	for (; i < Input.touchCount; i++) {
				if(Input.GetTouch(i).phase == TouchPhase.Began && !tocandoemGUIs)
				{
					moveSpeed = 75;
					wSound();
					Physics.IgnoreLayerCollision (9, 10, false);
					
					if (playerPlan.Raycast(ray,out hitdist ))
					{
						destinationPosition = ray.GetPoint(hitdist);
						point = ray.GetPoint(hitdist);
						targetRotation = Quaternion.LookRotation(point - transform.position);
						myTransform.rotation = targetRotation;
					} 
				}
			}	
		}
    }


	public IEnumerator Atacando()
	{
		
		yield return new WaitForSeconds(1);
		ataque = true;
		
	}
	
	public void OnTriggerEnter(Collider hit)
	{
		// Entering a trigger named Cube sets speed 100 and the attack animation, and atacles shows
		// suiton for one second.
		if(hit.name == "Cube")
		{
			Debug.Log("Eu To na Area");
			moveSpeed = 100;
			atkanim = true;
			StartCoroutine(atacles());
		}
		
		if(hit.name == "Cube1")
		{
			Debug.Log("Eu To na Area do 1");
			
		}
	}
	
	public void OnTriggerStay(Collider addf)
	{
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		// Inside a Barreira trigger, health below 3 is healed, with Recuperacao limiting how
		// often.
		if (addf.gameObject.tag == "Barreira")
		{
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			if (vida < 3)
			{
				Recuperacao();
				Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Unity runs an IEnumerator collision handler as a coroutine, so the waits below delay only
	/// this handler.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision collision)
	{
		
		if(collision.collider.name == "Heart")
		{
			vida = vida + 1;
			Destroy(collision.gameObject);
		}
		
		if(collision.collider.name == "Heart(Clone)")
		{
			vida = vida + 1;
			Destroy(collision.gameObject);
		}
		
		
		if(collision.collider.name == "Pocao(Clone)")
		{
			// A potion adds 10, but the clamp in Update brings health back to at most 3.
			vida = vida + 10;
			Destroy(collision.gameObject);
		}
		
		// The contact only counts while speed is exactly 75, so it needs a walk order; setting
		// speed to 100 keeps the next contact from starting the attack again.
		if(collision.gameObject.tag == "Enemy" && moveSpeed == 75)
		{
			suiton1.active = true;
			atkanim = true;
			ATK.active = true;
			moveSpeed = 100;
			socosound.Play();
			ataque = true;
			

			Instantiate(suitoColisor,targetsuiton.transform.position,targetsuiton.transform.rotation);
			// Any later tag checks in this call run only after this one-second wait.
			yield return new WaitForSeconds(1);
			suiton1.active = false;
			atkanim = false;
			ataque = false;
			ATK.active = false;
		}
		
		if(collision.gameObject.tag == "Enemy2")
		{
			
			atkanim = true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			// Reverses the enemy's horizontal velocity and drops its vertical part; for example,
			// (3, 2, -1) becomes (-3, 0, 1).
			collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0, -collision.rigidbody.velocity.z);
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			ATK.active = false;	
		}
		
		if(collision.gameObject.tag == "Enemy3")
		{
			atkanim = true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0, -collision.rigidbody.velocity.z);
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			ATK.active = false;
		}
		
		
		if(collision.gameObject.tag == "Gelo")
		{
			// The freeze keeps speed at 0 until Liberado clears it.
			congelado = true;
		}
		
		
		
		if(collision.gameObject.tag == "Coinbronze")
		{
			dinheiroSoul += 1;
			PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
			Destroy(collision.gameObject);
		}
		if(collision.gameObject.tag == "Coinprata")
		{
			dinheiroSilver += 1;
			PlayerPrefs.SetInt("DinheiroSilver",dinheiroSilver);
			Destroy(collision.gameObject);
		}
		if(collision.gameObject.tag == "Coinouro")
		{
			// A gold coin adds 2 to the count that Displaydinheiro shows, and the count is saved
			// at once.
			dinheiro += 2;
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
			Destroy(collision.gameObject);
		}
		
	}
	
	
	public void Liberado()
	{
		congelado = false;
	}
	
		
	//GELOCS
	
	
	public IEnumerator Lentidao()
	{
		// Slows the character for five seconds through the speed cap in Update.
		MenosVelocidade = true;
		yield return new WaitForSeconds(5);
		MenosVelocidade = false;
	}
	
	public IEnumerator muralhadecristal()
	{
		
		yield return new WaitForSeconds(1);
		// Spawns the projectile one second after the call, at Mira's position, turned the way the
		// character faces.
		Instantiate(projectile, Mira.transform.position, transform.rotation);
	}
	
	public IEnumerator MeteorosAtivar()
	{
		// Starts the same cooldown as the special attack, and raises meteoro and ataque for one
		// second.
		attackTimer = cooldown;
		ataque = true;
		meteoro = true;
		
		yield return new WaitForSeconds(1);
		
		meteoro = false;
		ataque = false;
		
	}
	//TIMERMAGIA
	public void TocandoGUIs()
	{
		tocandoemGUIs = true;
		tGUI = 0.5f;
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
	}
	
	public IEnumerator MenosVida()
	{
		tomanoDano.Play();
		// The collider stays off for 0.7 seconds, so the same hit cannot take health again during
		// the push-back.
		meucolisor.collider.enabled = false;
		Debug.Log("ASDWaa");
		animation.Play("Hitado");
        vida--;
		hitado = true;
		yield return new WaitForSeconds(0.7f);
		hitado = false;
		meucolisor.collider.enabled = true;

	}
	
	public void Recuperacao()
	{
		if (Time.time > nextFire) { 

            // With fireRate 0.01, healing runs at most about once per 0.01 seconds.
            nextFire = Time.time + fireRate;
			vida+=1;
			this.vidabarra.SendMessage("Aumentarvida",SendMessageOptions.DontRequireReceiver);

			Instantiate(recuperaeffect,transform.position,transform.rotation);
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		}
	}
	
	public IEnumerator atacles()
	{
		Debug.Log("EStou Na PosiCao Ataque");
		suiton.active = true;
		yield return new WaitForSeconds(1);
		suiton.active = false;
		
		
	}
	
	public IEnumerator Odamasuiton()
	{
		// Timeline: effects and attack animation start at once, odama is raised after one second,
		// and everything is cleared after three seconds.
		suiton.active = true;
		suiton1.active = true;
		odamaanim = true;
		yield return new WaitForSeconds(1);
		odama = true;
		yield return new WaitForSeconds(2);
		odama = false;
		odamaanim = false;
		suiton.active = false;
		suiton1.active = false;
	}
	
	public IEnumerator suitonjutsu()
	{
		attackTimer = cooldown;
		sj = true;
		// Timeline: the cast animation plays for one second with the collider off, then the
		// effects and the spawned collider object follow for one second before the collider comes
		// back.
		collider.enabled = false;
		yield return new WaitForSeconds(1);
		
		
		sj = false;
		sja = true;
		suitojutsu1.active = true;
		suitojutsu.active = true;
		Instantiate(suitojutsuColisor,targetsuiton.transform.position,targetsuiton.transform.rotation);
		yield return new WaitForSeconds(1);
		suitojutsu.active = false;
		suitojutsu1.active = false;
		
		
		sja = false;
		collider.enabled = true;
		
	}
	
	public void wSound()
	{
		// The walk sound starts only at walking speed 75 and is not restarted while it is already
		// playing.
		if(moveSpeed == 75 && !Walksound.isPlaying)
		{
		Walksound.Play();	
		}
	}
	
	public IEnumerator Ativaralvo()
	{
		// Update shows alvo while this flag is set, here for one second.
		alvoativ = true;
		yield return new WaitForSeconds(1);
		alvoativ = false;
	}
}
