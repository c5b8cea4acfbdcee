/*
 * Drives a player character that moves on a horizontal plane through its own position when the
 * player clicks or touches. Touching enemies starts timed sword or Susanoo attacks, and pickups
 * change health and the currencies stored in PlayerPrefs. Update runs every frame: it clamps vida
 * to 0..3, counts down the GUI guard tGUI and the special cooldown attackTimer, and picks
 * animations from moveSpeed and the state flags. Coroutines such as susanooModo, Odamasusanoo and
 * MenosVida set those flags for fixed times. Update reads them on later frames, so their visible
 * effect depends on Update running while the coroutines wait.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class sasukemovement : MonoBehaviour {
	
	
	public bool hitado;
	public GameObject meucolisor;
	public GameObject[] target;
	
	public GameObject susanoo;
	public GameObject susanoo1;
	public GameObject slash;
	public GameObject katana;
	public GameObject katana2;
	
	public GameObject impacteffect;
	public GameObject impacteffectColisor;
	public GameObject slashColisor;
	public GameObject targetimpact;
	
	
	public bool susanomodo;
	public bool odama;
	public bool odamaanim;
	
	
	public GameObject vidabarra;
	
	public int vida;
	public GameObject recuperaeffect;
	
	public GameObject Derrota;
	
	
	
	
	public AudioSource socosound;
	public AudioSource SusanooApper;
	public AudioSource tomanoDano;
	public AudioSource Walksound;
	public AudioSource soundEspecial;
	
	
	
	public GUIText Displaydinheiro;
	public int dinheiro;
	public int dinheiroSilver;
	public int dinheiroSoul;
	
	//
	//Movimentacao
	//
	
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
	public float fireRate = 0.01F;
	private float nextFire;
	public bool meteoro;
	
	public GameObject Mira;
	
	public GUITexture BotaoEspecial;
	
	public Color cor;
	public float attackTimer;
	public float cooldown = 5;
	
	public float aa;
	public float aaa;
	public float aaaa; 
	public float aaaaa;
	
	
	public float TimerM;
	
	public GUIText timermagia;
	
	
	
	
	
	public bool tocandoemGUIs;
	public float tGUI = 3;
	
	
	public int sasukeroupa2;
	
	public GameObject alvo;
	public bool alvoativ;
	
	public bool Cancelado;
	
	
	
	public void Awake () 
	{
		
		
		
		meucolisor = GameObject.FindGameObjectWithTag("Player");
		// Layer 1 lets Hitado blend over base-layer clips such as Correndo instead of replacing
		// them, and speed 2 plays it at double rate.
		animation["Hitado"].layer = 1;
		animation["Hitado"].speed = 2;
		
		
		animation["slashS"].layer = 3;
		
		
		
		
		Derrota = GameObject.Find ("Derrota");
		
		
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with zero of each
		// currency.
		dinheiro = PlayerPrefs.GetInt ("Dinheiro");
		dinheiroSilver = PlayerPrefs.GetInt ("DinheiroSilver");
		dinheiroSoul = PlayerPrefs.GetInt ("DinheiroSoul");
		
		Displaydinheiro = GameObject.FindGameObjectWithTag ("Displaydinheiro").guiText;
		
	}
	
	void Start () 
	{
		meucolisor.collider.enabled = true;
		// Susanoo, weapons, effects and the target marker all start hidden; coroutines and Update
		// switch them on when needed.
		susanoo.active = false;
		susanoo1.active = false;
		slash.active = false;
		katana.active = false;
		katana2.active = false;
		impacteffect.active = false;
		alvo.active = false;
		
		
		myTransform = transform;
		// Making the destination the current position keeps the character in place until a click
		// or touch sets a new target.
		destinationPosition = myTransform.position;
		
		vidabarra = GameObject.FindGameObjectWithTag("vidabara");
		
		
		
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
		
		BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		
		
		Displaydinheiro = GameObject.FindGameObjectWithTag ("Displaydinheiro").guiText;
		
		
		timermagia.active = false;
		
		
		// Selects the attack variant: 2 uses slashS and katana2, values below 2 use SlashSasuke
		// and katana, and higher values match neither.
		sasukeroupa2 = PlayerPrefs.GetInt("SasukeRoupa");
	}
	
	
	void Update () 
	{
		
		
		// Saved before the clamp below, so a value a pickup pushed past 3 is stored unclamped for
		// one frame.
		PlayerPrefs.SetInt("VIDA", vida);
		
		target = GameObject.FindGameObjectsWithTag("Enemy");
		
		
		// Example: vida 2 plus a potion's 10 gives 12, which becomes 3 here.
		if(vida > 3)
			vida = 3;
		
		if(vida < 0)
			vida = 0;
		
		// vida stays 0, so Perdeu is sent again every frame until the delayed Destroy removes the
		// object half a second later.
		if( vida == 0)
		{
			Derrota.SendMessage("Perdeu",SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject, 0.5f);
		}
		
		
		
		
		//Todos GUIs do fundo para que nao mexa o personagem!!
		
		if(tGUI == 0)
		{
			
			tocandoemGUIs = false;
			
		}
		
		// While tGUI is above 0, tocandoemGUIs stays true and blocks click and touch movement. It
		// counts down by frame time and snaps to 0, so the initial 3 blocks movement for the first
		// three seconds and a 0.5 set by a button blocks it for half a second.
		if (tGUI > 0) 
		{
			
			
			tocandoemGUIs = true;
			
			tGUI -= Time.deltaTime;
			
			if (tGUI <= 0)
			{
				tGUI = 0;
			}
			
		}
		
		// The marker follows alvoativ every frame; Ativaralvo holds that flag true for one second.
		if(alvoativ == true)
		{
			
			alvo.active = true;
			
			
		}
		
		if(alvoativ == false)
		{
			
			alvo.active = false;
		}
		
		
		
		
		//
		//Magias
		//
		
		if(attackTimer == 0)
		{
			// A timer of exactly 0 means the special is ready: the button takes the colour built
			// from aa, aaa, aaaa and aaaaa, and the countdown text is hidden.
			cor = new Color (aa,aaa,aaaa,aaaaa);
			timermagia.active = false;
			
			
		}
		
		
		
		// During cooldown the button is tinted grey and translucent, and the remaining seconds are
		// shown rounded, so 4.6 displays "5".
		if (attackTimer > 0) 
		{
			
			timermagia.active = true;
			timermagia.text = attackTimer.ToString("0");
			
			
			cor = new Color (0.5f,0.5f,0.5f, 0.2F);
			
			attackTimer -= Time.deltaTime;
			
			
			// The snap to exactly 0 matters because the ready checks use == 0, and a small
			// negative remainder would never match them.
			if (attackTimer <= 0)
			{
				attackTimer = 0;
			}
			
			
			
			
		}
		
		BotaoEspecial.guiTexture.color = cor;
		
		
		Displaydinheiro.text = (dinheiro.ToString());
		
		
		if(Cancelado == false)
		{
			// Any hit on the button sets the half-second GUI guard so the same click does not move
			// the character. Susanoo starts only when the cooldown is at 0.
			if(Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition))
			{
				tocandoemGUIs= true;
				tGUI = 0.5f;
				
				if(attackTimer == 0)
				{
					soundEspecial.Play();
					
					StartCoroutine(susanooModo());
					
				}
				
				
				
			}
			
		}
		
		
		
		
		if (hitado)
		{
			// While MenosVida holds hitado for 0.7 s, the character is pushed backwards in local
			// space at 50 units per second.
			gameObject.transform.Translate(Vector3.back * Time.deltaTime * 50);
			
			
			
		}
		
		
		
		//
		//Animacoes do Susanoo ataque.
		//
		
		if (odamaanim)
		{
			animation.Play("SusanooAtaqueSasuke");
			animation["SusanooAtaqueSasuke"].speed = 3;
			
			
		}
		
		
		
		
		if (odama) 
		{
			
			// While odama is true, the two Susanoo meshes grow by 5 and 4 units of scale per
			// second.
			susanoo.transform.localScale = susanoo.transform.localScale + Vector3.one * 5 *Time.deltaTime;
			susanoo1.transform.localScale = susanoo1.transform.localScale + Vector3.one * 4 *Time.deltaTime;
		}
		
		// The sizes reset to 1 and 0.81 only once the attack is over and Susanoo is hidden.
		if (!odama && susanoo.active == false) 
		{
			
			susanoo.transform.localScale = new Vector3(1,1,1);
			susanoo1.transform.localScale = new Vector3(0.81f, 0.81f, 0.81f);
		}
		
		//
		//Funcoes de Mouse/ calculo de aontos na tela para clicar e andar ate onde o personagem guira!!!
		//
		
		Plane playerPlane = new Plane(Vector3.up, myTransform.position);
		// With hitdist 0, targetpoint is the ray origin until a successful raycast below replaces
		// it.
		float hitdist = 0;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 targetpoint = ray.GetPoint(hitdist);
		Quaternion targetrotation = Quaternion.LookRotation(targetpoint - transform.position);
		
		
		
		
		if(!ataque && !susanoo.active)
		{
			slash.active = false;
			katana.active = false;
			katana2.active = false;
		}
		
		
		// While Lentidao holds the slow flag, any nonzero speed becomes 37.5, half the run speed
		// of 75.
		if(MenosVelocidade && moveSpeed > 0)
		{
			moveSpeed = 37.5f;
		}
		
		// This runs before the move step, so a click that sets 75 later in the frame is zeroed
		// again before the character can move.
		if(congelado)
		{
			moveSpeed = 0;
		}
		
		if(moveSpeed == 0)
		{
			Walksound.Stop();
			animation.CrossFade("Parado");
			
		}
		
		
		
		// Below 50, which covers idle and slowed, collisions between layers 9 and 10 are switched
		// off. A click at 75 switches them back on, so enemy-contact attacks need a running
		// character.
		if(moveSpeed < 50)
		{
			Physics.IgnoreLayerCollision (9,10, true);
			
			
		}
		
		
		
		if(atkanim && sasukeroupa2 < 2)
		{
			
			animation.CrossFade("SlashSasuke");
			animation["SlashSasuke"].speed = 3; 
			
			
		}
		
		if(atkanim && sasukeroupa2 == 2)
		{
			
			animation.CrossFade("slashS");
			animation["slashS"].speed = 3; 
			
			
		}
		
		
		if(moveSpeed > 1)
		{
			
			animation.Play("Correndo");
			animation["Correndo"].speed = 3; 
			
		}
		
		
		
		// This uses the distance stored at the end of the previous frame, so a new target more
		// than 3 units away starts the move one frame after the click.
		if (destinationDistance > 3.0f) 
		{
			myTransform.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);
		}
		
		
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
		
		
		// Targets within 3 units are treated as reached, so a click that close never moves the
		// character.
		if(destinationDistance < 3.0f)
		{
			moveSpeed = 0;
		}
		
		
		///
		//TOCA OU CLICA
		//
		if (Input.GetButton ("Fire3") && tocandoemGUIs == false) 
		{
			moveSpeed = 75;
			
			wSound();
			Physics.IgnoreLayerCollision (9, 10, false);
			
			// If the ray is parallel to the plane or points away from it, the raycast fails and
			// the old destination is kept.
			if (playerPlane.Raycast(ray, out hitdist))
			{
				
				destinationPosition = ray.GetPoint(hitdist);
				targetpoint = ray.GetPoint(hitdist);
				
				
				targetrotation = Quaternion.LookRotation(targetpoint - transform.position);
				
				
				myTransform.rotation = targetrotation;
				
			}
			
			
			
		}
		
		
		// Only touches in the Began phase retarget. The target comes from the ray built from
		// Input.mousePosition above, not from each touch's position.
		foreach (Touch toch in Input.touches)
		for(var i = 0; i < Input.touchCount; i++)
		{
			
			
			
			if(Input.GetTouch(i).phase == TouchPhase.Began  && tocandoemGUIs == false)
			{
				
				moveSpeed = 75;
				
				wSound();
				Physics.IgnoreLayerCollision (9,10, false);
				
				
				if (playerPlane.Raycast(ray, out hitdist))
				{
					
					destinationPosition = ray.GetPoint(hitdist);
					targetpoint = ray.GetPoint(hitdist);
					
					
					targetrotation = Quaternion.LookRotation(targetpoint - transform.position);
					
					
					myTransform.rotation = targetrotation;
					
				}
				
				
			}
			
			
		}
	
	}
	
	public IEnumerator Atacando()
	{
		// ataque is only set here; clearing it is left to the attack branches and MeteorosAtivar.
		yield return new WaitForSeconds(1);
		
		ataque = true;
		
		
		
	}
	
	public void OnTriggerEnter (Collider hit)
	{
		
		if(hit.name == "Cube")
		{
			
			Debug.Log("Eu To na Area");
			// atacles only logs a message.
			atacles();
		}
		
		if(hit.name == "Cube1")
		{
			
			Debug.Log("Eu To na Area do 1");
			
		}
		
	}
	
	
	public void OnTriggerStay(Collider addf)
	{
		
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		
		if(addf.gameObject.tag == "Barreira")
		{
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			// Called on every physics step inside a Barreira trigger while health is below 3;
			// Recuperacao limits how often healing applies.
			if(vida < 3)
			{
				Recuperacao();
				Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
				
			}
		}
		
		
	}
	
	
	
	
	//
	//Funcoes de COlisoes !!
	//
	public IEnumerator OnCollisionEnter(Collision collision)
	{
		// susamodo is always true, so the first enemy branch is taken exactly when susanomodo is
		// true.
		bool  susamodo = true;
		
		
		
		
		//
		//Funcoes de coletar items!!! pode ser coletado por colisao ou por aproximacao(metodo do unity)
		//
		if(collision.collider.name == "Heart")
		{
			vida++;
			Destroy(collision.gameObject);
		}
		
		
		
		if(collision.collider.name == "Heart(Clone)")
		{
			vida++;
			Destroy(collision.gameObject);
		}
		
		
		if(collision.collider.name == "Pocao(Clone)")
		{
			// A potion adds 10, but the next Update clamps vida to 3, so it acts as a full heal.
			vida = vida + 10;
			Destroy(collision.gameObject);
			
			
			
		}
		
		
		if(collision.collider.name == "tree")
		{
			moveSpeed = 0;
			
		}
		
		// Branches are chained with else if, so each collision triggers at most one attack or
		// freeze.
		if(susanomodo == susamodo && collision.gameObject.tag == "Enemy")
		{
			moveSpeed = 0;
			
			StartCoroutine(Odamasusanoo());
			
			
		}
		
		
		else if(susanomodo == false && sasukeroupa2 < 2 && collision.gameObject.tag == "Enemy" && moveSpeed == 75)
		{
			// A normal hit needs moveSpeed exactly 75, meaning a fresh click that is not slowed.
			// After 0.2 s it shows the slash and spawns slashColisor at targetimpact, and after
			// another 0.2 s it clears the flags. Update then hides the katana because ataque is
			// false and Susanoo is hidden.
			atkanim = true;
			socosound.Play();
			ataque = true;
			moveSpeed = 0;
			katana.active = true;
			yield return new WaitForSeconds(0.2f);
			slash.active = true;
			
			
			
			
			Instantiate(slashColisor, targetimpact.transform.position, targetimpact.transform.rotation);
			
			yield return new WaitForSeconds(0.2f);
			atkanim = false;			
			
			
			
			ataque = false;
			
			
			
		}
		
		
		
		else if(susanomodo == false && sasukeroupa2 == 2 && collision.gameObject.tag == "Enemy" && moveSpeed == 75)
		{
			// This costume variant uses katana2 and holds the attack animation for 0.5 s instead
			// of 0.2 s.
			atkanim = true;
			socosound.Play();
			ataque = true;
			moveSpeed = 0;
			katana2.active = true;
			yield return new WaitForSeconds(0.2f);
			slash.active = true;
			
			
			
			
			Instantiate(slashColisor, targetimpact.transform.position, targetimpact.transform.rotation);
			
			yield return new WaitForSeconds(0.5f);
			atkanim = false;			
			
			
			
			ataque = false;
			
			
			
		}
		
		
		else if(collision.gameObject.tag == "Enemy2")
		{
			atkanim = true;
			socosound.Play();
			moveSpeed = 0;
			// Reverses the other body's horizontal velocity and zeroes its vertical part, so that
			// collider needs a Rigidbody.
			collision.rigidbody.velocity = new Vector3 (-collision.rigidbody.velocity.x,0,-collision.rigidbody.velocity.z);
			
			
			
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			
		}
		
		
		else if(collision.gameObject.tag == "Enemy3")
		{
			atkanim = true;
			socosound.Play();
			moveSpeed = 0;
			
			collision.rigidbody.velocity = new Vector3 (-collision.rigidbody.velocity.x,0,-collision.rigidbody.velocity.z);
			
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
		}
		
		
		
		else if(collision.gameObject.tag == "Gelo")
		{
			
			
			// The freeze lasts until Liberado clears it.
			congelado = true;
			
			
		}
		
		
		
		
		///
		///
		///Coletar Coins 
		///
		///
		
		if(collision.gameObject.tag == "Coinbronze")
		{
			// Each coin is saved to PlayerPrefs at once. Bronze adds 1 to dinheiroSoul, prata adds
			// 1 to dinheiroSilver, and ouro adds 2 to dinheiro.
			dinheiroSoul = dinheiroSoul + 1;
			PlayerPrefs.SetInt ("DinheiroSoul", dinheiroSoul);
			Destroy(collision.gameObject);
			
			
		}
		
		
		
		if(collision.gameObject.tag == "Coinprata")
		{
			dinheiroSilver = dinheiroSilver + 1;
			PlayerPrefs.SetInt ("DinheiroSilver", dinheiroSilver);
			Destroy(collision.gameObject);
			
		}
		
		if(collision.gameObject.tag == "Coinouro")
		{
			dinheiro = dinheiro + 2;
			PlayerPrefs.SetInt ("Dinheiro", dinheiro);
			Destroy(collision.gameObject);
			
		}
		
	}
	
	
	
	
	
	public void Liberado()
	{
		
		congelado = false;
	}
	
	
	//
	//Funcoes de Magias
	//
	
	public IEnumerator Lentidao() 
	{
		
		MenosVelocidade = true;
		// If calls overlap, the first one to finish clears the slow.
		yield return new WaitForSeconds(5);
		MenosVelocidade = false;
		
	}
	
	
	
	
	public IEnumerator muralhadecristal()
	{
		
		yield return new WaitForSeconds(1);
		// The projectile spawns at Mira one second later, facing the character's rotation at that
		// moment.
		Instantiate(projectile, Mira.transform.position, transform.rotation);
	}
	
	
	public IEnumerator MeteorosAtivar() 
	{
		
		
		
		// Shares attackTimer with the Susanoo button, so a meteor cast also puts that button on
		// cooldown.
		attackTimer = cooldown;
		
		
		ataque = true; 
		
		meteoro = true;
		yield return new WaitForSeconds(1);
		
		
		
		meteoro = false;
		ataque = false;
		
		
		
		
		
		
	}
	
	
	public void TocandoGUIs()
	{
		tocandoemGUIs= true;
		// Gives other scripts' buttons the same half-second movement block that the Susanoo button
		// uses.
		tGUI = 0.5f;
		
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
	}
	
	
	
	public IEnumerator MenosVida() 
	{
		
		tomanoDano.Play();
		
		// Damage applies only outside Susanoo mode, though the hit sound still plays. The player
		// collider is off for the 0.7 s knockback, so further collisions are not registered during
		// it.
		if(susanomodo == false)
		{
			meucolisor.collider.enabled = false;
			
			
			Debug.Log ("ASDWaa");
			
			
			animation.Play("Hitado");
			vida--;
			
			hitado = true;
			
			yield return new WaitForSeconds(0.7f);
			
			hitado = false;
			
			
			meucolisor.collider.enabled = true;
			
		}
		
	}
	
	
	
	public void Recuperacao()
	{
		
		
		
		
		// With fireRate 0.01, at most one heal happens per 0.01 s. Each heal adds 1, tells the
		// health bar Aumentarvida and spawns the effect.
		if(Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			vida++;
			vidabarra.SendMessage("Aumentarvida",SendMessageOptions.DontRequireReceiver);
			
			Instantiate(recuperaeffect, transform.position, transform.rotation);
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		}
		
		
		
	}
	
	
	public void atacles()
	{
		
		
		
		Debug.Log("EStou Na PosiCao Ataque");
	}
	
	
	
	
	
	public IEnumerator Odamasusanoo()
	{
		odamaanim = true;
		// Waiting 0 seconds defers growth to the next frame. The full sequence lasts 1.2 s: the
		// impact comes at 0.7 s, growth stops at 0.9 s and the effect hides at 1.2 s.
		yield return new WaitForSeconds(0);
		
		odama = true;
		yield return new WaitForSeconds(0.7f);
		
		
		
		
		
		
		// Reaches any component on the main camera with a Shake method, such as the shake script
		// in this document.
		Camera.main.SendMessage("Shake",SendMessageOptions.DontRequireReceiver);
		
		
		Instantiate(impacteffectColisor, targetimpact.transform.position, targetimpact.transform.rotation);
		impacteffect.active = true;
		
		
		yield return new WaitForSeconds(0.2f);
		
		odama = false;
		odamaanim = false;
		
		
		yield return new WaitForSeconds(0.3f);
		impacteffect.active = false;
		
		
		
		
		
	}
	
	
	
	public IEnumerator susanooModo()
	{
		
		SusanooApper.Play();
		
		// For the 7 seconds that follow, enemy contact triggers Odamasusanoo and MenosVida deals
		// no damage.
		attackTimer = cooldown;	
		
		susanomodo = true;
		
		
		susanoo.active = true;
		susanoo1.active = true;
		
		
		yield return new WaitForSeconds(7);
		
		susanomodo = false;
		
		susanoo.active = false;
		susanoo1.active = false;
		
		
		
	}
	public void wSound()
	{
		// Footsteps play only at run speed and are not restarted if already playing.
		if(moveSpeed == 75 && !Walksound.isPlaying)
			Walksound.Play();
	}
	
	
	
	
	public IEnumerator Ativaralvo()
	{
		
		
		
		alvoativ = true;
		yield return new WaitForSeconds(1);
		
		alvoativ = false;
	}
	
	
}
