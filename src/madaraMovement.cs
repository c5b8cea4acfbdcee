/*
 * Drives a player character: each frame it keeps health between 0 and 3, ticks two skill cooldowns
 * that grey out their GUI buttons, reads button taps, and moves the player toward the clicked or
 * touched point on a horizontal plane at its own height. Button taps start coroutines that set
 * flags such as goukami, odama or slash2anim for a set time. Update reads those flags every frame
 * to play animations and hold the player still. OnCollisionEnter handles pickups, contact attacks
 * and coins, and saves counters to PlayerPrefs. tocandoemGUIs blocks move orders for a short time
 * after a GUI tap.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
public class madaraMovement : MonoBehaviour 
{
	public bool hitado;
	public GameObject meucolisor;
		public  GameObject[] target;
		public bool atksusanoo;
		public GameObject susanooCompleto;
		public GameObject susanooCompleto1;
		public GameObject susanookatana;
	public GameObject susanooCompletoflames1;
	public GameObject susanooCompletoflames2;
	public GameObject susanooCompletoflames3;
	public GameObject susanoo;
	public GameObject susanooArm;
	public GameObject susanooSkelet;
		public GameObject impacteffect;
		public GameObject impacteffectColisor;
		public GameObject slashColisor;
	public GameObject targetimpactF;
	public GameObject targetimpactB;
	public GameObject targetimpactL;
	public GameObject targetimpactR;
	public GameObject katon;
	public GameObject slash2;
		public bool susanomodo;
	public bool odama;
		public bool odamaanim;
		public bool goukami;
	public bool slash2anim;
		public  GameObject vidabarra;
		public int vida ;
		public GameObject recuperaeffect;
	public GameObject Derrota;
	public AudioSource slashsusanoo;
	public AudioSource socosound;
	public AudioSource SusanooApper;
	public AudioSource tomanoDano;
	public AudioSource Walksound;
	public AudioSource soundEspecial;
	public GUIText Displaydinheiro;
	public int dinheiro;
	public int dinheiroSilver;
	public int dinheiroSoul;
	public Transform Enemy;
	public Transform myTransform;
	public float destinationDistance;
	public Vector3 destinationPosition;	
	public float moveSpeed;
	public bool congelado;
	public bool atkanim;
	public bool ataque;
	public bool MenosVelocidade;
	public GameObject projectile;
	/// <summary>
	/// Minimum gap in seconds between heals in Recuperacao; at 0.01 a player standing in a Barreira
	/// trigger can heal on nearly every physics step.
	/// </summary>
	public float fireRate = 0.01f;
	float nextFire;
	public bool meteoro;
	public GameObject Mira;
	public GUITexture BotaoEspecial;
	public GUITexture BotaoEspecial2;
	public GameObject BotaoEspecial2gb;
	/// <summary>
	/// cor is written to BotaoEspecial each frame; attackTimer counts down in seconds from
	/// cooldown, and the button only works when it reaches exactly 0.
	/// </summary>
	public Color cor;
   	public float attackTimer ;
  	public float cooldown = 5.0f;
	public Color cor2;
   	public float attackTimer2 ;
  	public float cooldown2 = 5.0f;
	/// <summary>
	/// aa, aaa, aaaa and aaaaa are the RGBA parts of a button's colour when its cooldown is over.
	/// </summary>
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	public float TimerM;
	public GUIText timermagia;
	public GUIText timermagiaMadara;
	public GameObject timermagiaMadaragb;
	public GameObject alvo;
	public bool alvoativ;
	public bool tocandoemGUIs;
	/// <summary>
	/// Seconds left during which tocandoemGUIs stays true; starting at 3 blocks move orders for the
	/// first three seconds.
	/// </summary>
	public float tGUI = 3f;


	void Awake()
	{
		
		meucolisor = GameObject.FindGameObjectWithTag("Player");		
		// In legacy animation the higher layer wins, so the punch on layer 2 plays over Hitado on
		// layer 1, and both play over the default layer 0.
		animation["SusanooSocoMadara"].layer = 2;
		animation["Hitado"].layer = 1;
		animation["Hitado"].speed = 2;
		Derrota = GameObject.Find("Derrota");
		// Saved balances are loaded here; a key that was never saved reads as 0.
		dinheiro  = PlayerPrefs.GetInt("Dinheiro");
		dinheiroSilver  = PlayerPrefs.GetInt("DinheiroSilver");
		dinheiroSoul  = PlayerPrefs.GetInt("DinheiroSoul");
		Displaydinheiro= GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		
	}
	
	void Start () 
	{
		// The second button and its timer are created here, and the two Finds below look them up
		// by their "(Clone)" names, so these two calls must run first.
		Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f, 0.3f, 0), transform.rotation); 
		Instantiate(timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation); 
		meucolisor.collider.enabled = true;
		susanoo.active = false;
		susanooCompleto1.active = false;
		susanookatana.active = false;
		susanooCompletoflames1.active = false;
		susanooCompletoflames2.active = false;
		susanooCompletoflames3.active = false;
		susanooArm.active = false;
		susanooSkelet.active = false;
        impacteffect.active = false;
		alvo.active = false;
		myTransform = transform;
		// With the destination set to the current position, no move is pending until the first
		// order.
		destinationPosition = myTransform.position;
			this.vidabarra = GameObject.FindGameObjectWithTag("vidabara");
			 timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
		timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
		BotaoEspecial= GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		BotaoEspecial2= GameObject.Find("SharinganBotaoEspecial(Clone)").guiTexture;
		Displaydinheiro= GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		timermagia.active = false;
		timermagiaMadara.active = false;
	}
	
	void Update () 
	{
				// Health is saved and then clamped to 0..3, so a potion's +10 from 2 ends up as 3.
				PlayerPrefs.SetInt("VIDA", vida);
				susanooCompleto.transform.parent = myTransform;
				target =  GameObject.FindGameObjectsWithTag("Enemy");
				if(vida > 3)vida = 3;
				if (vida < 0)vida = 0;
				if(vida == 0)
				{
						// vida stays 0, so Perdeu is sent again every frame until the delayed
						// Destroy removes the player.
						Derrota.SendMessage("Perdeu", SendMessageOptions.DontRequireReceiver);  
						Destroy(this.gameObject, 0.5f);

				}
		// The zero check runs before the countdown, so tocandoemGUIs clears one frame after tGUI
		// reaches 0.
		if(tGUI == 0)tocandoemGUIs = false;
		if(tGUI > 0)
		{
		 tocandoemGUIs = true;
		tGUI -= Time.deltaTime;		
		if(tGUI < 0)tGUI = 0;
		}
		if(alvoativ)alvo.active = true;
		if(alvoativ == false)alvo.active = false;
		// When the cooldown is over, the timer text is hidden and the ready colour is restored.
		// While it runs, the button is greyed and the seconds are shown with format "0", so 4.6
		// shows as "5".
		if(attackTimer == 0)
		{
			cor = new Color(aa,aaa,aaaa,aaaaa);			
			timermagia.active = false;
		}
		if(attackTimer > 0){
			timermagia.active = true;
			timermagia.text = attackTimer.ToString("0");
			cor = new Color(0.5f, 0.5f, 0.5f, 0.2f);
			attackTimer -= Time.deltaTime;		
			if(attackTimer < 0)attackTimer = 0;
		}
		BotaoEspecial.guiTexture.color = cor;

		
				if(attackTimer2 == 0)
		{
			cor2 = new Color(aa,aaa,aaaa,aaaaa);			
			timermagiaMadara.active = false;
		}
		if(attackTimer2 > 0){
			timermagiaMadara.active = true;
			timermagiaMadara.text = attackTimer2.ToString("0");
			cor2 = new Color(0.5f, 0.5f, 0.5f, 0.2f);
			attackTimer2 -= Time.deltaTime;	
			if(attackTimer2 < 0)attackTimer2 = 0;
		}
		BotaoEspecial2.guiTexture.color = cor2;
		Displaydinheiro.text = dinheiro.ToString ();
		// A tap on the first button always blocks movement for 0.5s, but it only starts Susanoo
		// mode when the cooldown is over.
		if(Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition))
		{
			
			tocandoemGUIs = true;
			tGUI = 0.5f;
			if (attackTimer == 0)
			{
				soundEspecial.Play ();
				StartCoroutine(susanooModo());
			}
			
		}
				// What the second button does depends on susanomodo: in Susanoo mode it starts
				// susanooslash2, otherwise the check below starts katongoukamekkyaku.
				if(susanomodo == true && Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition))
				{
					
					tocandoemGUIs = true;
					tGUI = 0.5f;
					if (attackTimer2 == 0)
						StartCoroutine(susanooslash2());
					
				}
		// Flags set by the coroutines are read here every frame, so each animation keeps
		// restarting for as long as its flag is true.
		if(slash2anim == true)
		susanooCompleto.animation.Play("rigAction_003");

		if(!susanomodo && Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition))
		{
			
			tocandoemGUIs = true;
			tGUI = 0.5f;
			if (attackTimer2 == 0)
				StartCoroutine(katongoukamekkyaku());
			
		}
		if(goukami == true)
		{
			moveSpeed = 0;
			animation.Play("KatonGoukami");
			
		}
		// While hitado is true, the player slides backwards in local space at 50 units per second.
		if(hitado == true)
		transform.Translate(Vector3.back * Time.deltaTime * 50);

		if (odamaanim == true)
		susanooCompleto.animation.Play("rigAction_011");

		// During odama, susanoo grows by 5 units of scale per second. Its scale goes back to 1
		// once odama is off and susanoo is inactive.
		if (odama == true)
		susanoo.transform.localScale += Vector3.one* 5 * Time.deltaTime;

		if(!odama && !susanoo.active)
		susanoo.transform.localScale = new Vector3(1,1,1);

		
		// hitdist is 0 until Raycast fills it, so targetPoint and targetRotation only take effect
		// inside the successful Raycast branches below.
		Plane playerPlane = new Plane(Vector3.up, myTransform.position);
		float hitdist = 0.0f;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 targetPoint = ray.GetPoint(hitdist);
		Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
		
		// Slowed running is 37.5 instead of 75, and a frozen player cannot move at all.
		if(MenosVelocidade == true && moveSpeed > 0)moveSpeed = 37.5f;
		if(congelado == true)moveSpeed = 0;
		if(moveSpeed == 0)
		{
			Walksound.Stop();
			animation.CrossFade("ParadoMadara");
			
			susanooCompleto.animation.CrossFade("rigAction");
			
		}
		
		// Collisions between layers 9 and 10 are ignored below speed 50 and turned back on by each
		// move order; this setting applies to all objects in those layers.
		if(moveSpeed < 50)Physics.IgnoreLayerCollision (9, 10, true );
		if(atkanim == true)
		{
			animation.CrossFade("SusanooSocoMadara");		
			animation["SusanooSocoMadara"].speed = 2;
			
			
			
		}
		// The idle check runs first, so a speed of 0 crossfades to idle and any speed above 1
		// plays the run.
		if(moveSpeed > 1)
		{
			animation.Play("Correndo");	
			animation["Correndo"].speed = 3;
		}
		
		
		
			// The move uses last frame's distance. Within 3 units the player stops, so a target
			// 2.5 away causes no movement and sets moveSpeed to 0.
			if(destinationDistance > 3f)
				myTransform.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);
			
			
			destinationDistance	= Vector3.Distance(destinationPosition, myTransform.position);
			
			
			if(destinationDistance < 3f)
				moveSpeed = 0;
		
		// GetButton is true on every frame the button is held, so the destination keeps following
		// the pointer.
		if(Input.GetButton("Fire3")&& !tocandoemGUIs)
		{
			moveSpeed = 75;
			wSound();
			Physics.IgnoreLayerCollision (9, 10, false );
			
			if(playerPlane.Raycast(ray, out hitdist))
			{
				destinationPosition = ray.GetPoint(hitdist);
				targetPoint = ray.GetPoint(hitdist);
				targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
				myTransform.rotation = targetRotation;
			}
		}
		// The loops are nested, so n touches run the inner check n times each. Each new touch aims
		// with the ray built from Input.mousePosition.
		foreach (Touch touch in Input.touches) 
		{
			{
				for(int i=0; i<Input.touchCount; i++)
					if(Input.GetTouch(i).phase == TouchPhase.Began && tocandoemGUIs == false)    
				{
					moveSpeed = 75;
					wSound();
					Physics.IgnoreLayerCollision (9, 10, false );
					
					if(playerPlane.Raycast(ray, out hitdist))
					{
						destinationPosition = ray.GetPoint(hitdist);
						targetPoint = ray.GetPoint(hitdist);
						targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
						myTransform.rotation = targetRotation;
					}
					
				}
				
			}
		}
	}
	
	
	IEnumerator Atacando()
	{
		yield return new WaitForSeconds(1);
		ataque = true;
	}
	
	/// <summary>
	/// Triggers are matched by object name; "Cube" calls atacles, which only logs.
	/// </summary>
	void OnTriggerEnter(Collider hit)
	{
		
		if(hit.name == "Cube")
		{
			Debug.Log("Eu To na Area");
			atacles();
		}
		if (hit.name == "Cube1")
		{
			Debug.Log("Eu To na Area do 1");
		}
		
		
	}
	void OnTriggerStay (Collider addf)
	{
		
		
		Debug.Log ("Funfouuuuuuuuuuuuuuuuuuuu");
		// Staying in a Barreira trigger with vida below 3 heals, limited by fireRate.
		if(addf.gameObject.tag == ("Barreira")) 
				{
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			if(vida < 3){
				
				Recuperacao();
				Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
				
			}
				}
	}
	
	/// <summary>
	/// Unity runs a collision message that returns IEnumerator as a coroutine, so each yield pauses
	/// this handler, and the tag checks after a wait run only once it is over.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name == "Heart")
		{
			vida += 1;
			Destroy(collision.gameObject);   
		}
		
		if (collision.collider.name == "Heart(Clone)")
		{
			
			vida += 1;
			Destroy(collision.gameObject);   
		}
		if (collision.collider.name == "Pocao(Clone)")
		{
			vida += 10;
			Destroy(collision.gameObject);   
		}
		
		
		if (collision.collider.name == "tree")
			moveSpeed = 0;
		// atksusanoo blocks a second Susanoo attack until Odamasusanoo clears it about 1.5s later.
		if(susanomodo == true)
				if(atksusanoo == false && collision.gameObject.tag == "Enemy")
				{
						moveSpeed = 0; 
						atksusanoo = true;
						StartCoroutine(Odamasusanoo());
						yield return new WaitForSeconds(0.5f);
						slashsusanoo.Play();
						susanookatana.active = true;
						yield return new WaitForSeconds(1);
						susanookatana.active = false;

						
				}
		// Only contact at exactly 75 attacks, so a slowed player at 37.5 does not punch.
		if(susanomodo == false && collision.gameObject.tag == "Enemy" && moveSpeed == 75)
		{
		    atkanim = true;	
			moveSpeed = 0; 
			socosound.Play();
			ataque = true;
			susanooSkelet.active = true;
			susanoo.active = true;
			susanooArm.active = true;
			Instantiate(slashColisor, targetimpactF.transform.position, targetimpactF.transform.rotation);
			yield return new WaitForSeconds(0.4f);
			atkanim = false;
			ataque = false;
			susanooSkelet.active = false;
			susanoo.active = false;
			susanooArm.active = false;
		
		}
		
					if(collision.gameObject.tag == ("Enemy2"))
					{
			atkanim = true;	
			moveSpeed = 0; 
			socosound.Play();
			// The other body's horizontal velocity is reversed and its vertical velocity set to 0.
			collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x,0, -collision.rigidbody.velocity.z);
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			
			
					}
		
					if(collision.gameObject.tag == ("Enemy3"))
					{
			atkanim = true;	
			moveSpeed = 0; 
			socosound.Play();
			collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x,0, -collision.rigidbody.velocity.z);
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			
			
					}
		
					// Only Liberado clears congelado.
					if(collision.gameObject.tag == ("Gelo") )
						
			congelado = true;				
		// Bronze and silver coins add 1 to their counters and gold adds 2 to dinheiro; each one is
		// saved at once.
		if(collision.gameObject.tag == ("Coinbronze") )
		{
			dinheiroSoul += 1;
			PlayerPrefs.SetInt("DinheiroSoul", dinheiroSoul);
			Destroy(collision.gameObject);   
		}
		if(collision.gameObject.tag == ("Coinprata") )
		{
			dinheiroSilver += 1;
			PlayerPrefs.SetInt("DinheiroSilver", dinheiroSilver);
			Destroy(collision.gameObject);   
		}
		if(collision.gameObject.tag == ("Coinouro") )
		{
			dinheiro += 2;
			PlayerPrefs.SetInt("Dinheiro", dinheiro);
			Destroy(collision.gameObject);   
		}
		
		
		
	}
	
	void Liberado()
	{
		
		
		congelado = false;
		
	}
	/// <summary>
	/// Halves running speed for 5 seconds.
	/// </summary>
	IEnumerator Lentidao()
	{
		MenosVelocidade = true;
		yield return new WaitForSeconds(5);
		MenosVelocidade = false;
		
	}
	
	/// <summary>
	/// After 1 second, a projectile spawns at Mira, facing the player's way.
	/// </summary>
	IEnumerator muralhadecristal()
	{
		yield return new WaitForSeconds(1);
		
			Instantiate (projectile, Mira.transform.position, transform.rotation);
		
		
	}
	
	/// <summary>
	/// Starts the first cooldown and keeps meteoro and ataque on for 1 second.
	/// </summary>
	IEnumerator MeteorosAtivar()
	{
		attackTimer = cooldown;
		ataque = true;
		meteoro = true;
		yield return new WaitForSeconds(1);
		meteoro = false;
		ataque = false;
		
		
	}
	
	/// <summary>
	/// Lets other objects block move orders for 0.5s.
	/// </summary>
	public void TocandoGUIs()
	{
		tocandoemGUIs = true;
		tGUI = 0.5f;
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
	}
	
	
	/// <summary>
	/// The damage sound always plays, but in Susanoo mode no health is lost. Otherwise the Player
	/// collider is off for 0.7s, which stops repeat hits, while hitado pushes the player back.
	/// </summary>
	IEnumerator MenosVida()
	{ 
			tomanoDano.Play();
			
			if(susanomodo == false)
			{
				  meucolisor.collider.enabled = false;
			
					Debug.Log("ASDWaa");
				
				animation.Play("Hitado");
				
	      
				vida -= 1;
				hitado = true;
				
		      
				yield return new WaitForSeconds(0.7f);
				hitado = false;
				meucolisor.collider.enabled = true;
			}
	}
	
	/// <summary>
	/// Each heal adds 1, tells vidabarra through Aumentarvida and spawns recuperaeffect; Update
	/// later caps the total at 3.
	/// </summary>
	void Recuperacao()
	{
		
		if (Time.time > nextFire) {
			nextFire = Time.time + fireRate;
			
			vida += 1;
			
			this.vidabarra.SendMessage("Aumentarvida", SendMessageOptions.DontRequireReceiver);  
			
			
			
			Instantiate (recuperaeffect, transform.position, transform.rotation);
			
			
			Debug.Log ("Funfouuuuuuuuuuuuuuuuuuuu");
		}
		
		
	}
	
	void atacles()
	{
		Debug.Log("EStou Na PosiCao Ataque");
		
	}
	
	/// <summary>
	/// Timeline: the animation flag is set first, then growth starts after a zero wait. At 1s the
	/// camera shakes, an impact collider is launched forward with force 10000 and the effect is
	/// shown. Growth stops at 1.2s, and at 1.5s the effect is hidden and atksusanoo is cleared.
	/// </summary>
	IEnumerator Odamasusanoo()
	{
		odamaanim = true;
		yield return new WaitForSeconds(0);
		odama = true;
		
		yield return new WaitForSeconds(1);
		Camera.main.SendMessage("Shake",SendMessageOptions.DontRequireReceiver);  
		GameObject clone = (GameObject)Instantiate(impacteffectColisor, targetimpactF.transform.position , targetimpactF.transform.rotation);
		
		clone.rigidbody.AddForce(clone.transform.forward * 10000);
		impacteffect.active=true;
		
		yield return new WaitForSeconds(0.2f);
		odama = false;
		odamaanim = false;
		
		yield return new WaitForSeconds(0.3f);
		impacteffect.active=false;
		
		atksusanoo = false;
	}
	
	/// <summary>
	/// The mode lasts 15.5s, while the 5s cooldown ends during it. Flames 1 and 2 appear at once,
	/// and flames 3 and the full body appear at 0.5s. Flames 3 and the body hide at 15.5s, and
	/// flames 1 and 2 hide at 16s.
	/// </summary>
	IEnumerator susanooModo()
	{
		SusanooApper.Play();
		susanomodo = true;
		attackTimer = cooldown;
		
		susanooCompletoflames1.active = true;
		susanooCompletoflames2.active = true;
		
		yield return new WaitForSeconds(0.5f);
		susanooCompletoflames3.active = true;
		susanooCompleto1.active = true;
		
		yield return new WaitForSeconds(15);
		susanomodo = false;
		susanooCompletoflames3.active = false;
		susanooCompleto1.active = false;
		yield return new WaitForSeconds(0.5f);
		
		susanooCompletoflames1.active = false;
		susanooCompletoflames2.active = false;
	}
	
	void wSound()
	{
		
		// Callers set moveSpeed to 75 just before calling this, so the walk sound starts on a
		// move order, unless it is already playing.
		if(moveSpeed == 75 && !Walksound.isPlaying)
			Walksound.Play();
		
	}
	/// <summary>
	/// Shows the target marker for 1s and starts cooldown2. goukami holds the player still for 2s,
	/// and the fire is launched at 1.5s.
	/// </summary>
	IEnumerator katongoukamekkyaku()
	{
		StartCoroutine(Ativaralvo());
		attackTimer2 = cooldown2;
		goukami = true;
		yield return new WaitForSeconds(1.5f);

		GameObject clone1 = (GameObject)Instantiate(katon, targetimpactF.transform.position, targetimpactF.transform.rotation);
		
		clone1.rigidbody.AddForce(clone1.transform.forward * 10000);

		yield return new WaitForSeconds(0.5f);
		goukami = false;
	
	}
	/// <summary>
	/// After 1.5s, four slashes are launched from the front, back, left and right points, each with
	/// force 10000; the katana hides at 2s.
	/// </summary>
	IEnumerator susanooslash2()
	{
		if(susanomodo == true)
		{
		attackTimer2 = cooldown2;
			slash2anim = true;	
			yield return new WaitForSeconds(0.5f);
			susanookatana.active = true;
			yield return new WaitForSeconds(1);
		
		
			GameObject clone1 = (GameObject)Instantiate(slash2, targetimpactF.transform.position, targetimpactF.transform.rotation);
			
			clone1.rigidbody.AddForce(clone1.transform.forward * 10000);
			GameObject clone2 = (GameObject)Instantiate(slash2, targetimpactB.transform.position, targetimpactB.transform.rotation);
			
			clone2.rigidbody.AddForce(clone2.transform.forward * 10000);
			GameObject clone3 = (GameObject)Instantiate(slash2, targetimpactL.transform.position, targetimpactL.transform.rotation);
			
			clone3.rigidbody.AddForce(clone3.transform.forward * 10000);
			GameObject clone4 = (GameObject)Instantiate(slash2, targetimpactR.transform.position, targetimpactR.transform.rotation);
			
			clone4.rigidbody.AddForce(clone4.transform.forward * 10000);
			yield return new WaitForSeconds(0.5f);
			slash2anim = false;
			susanookatana.active = false;
		}
	}
	/// <summary>
	/// Update turns alvo on and off to match alvoativ, so the marker shows for 1 second.
	/// </summary>
	public IEnumerator Ativaralvo()
	{

		alvoativ = true;
		yield return new WaitForSeconds(1);
		alvoativ = false;
	}
	
	
}
