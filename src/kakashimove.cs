/*
 * Drives the player character. A click, touch or held Fire3 casts a ray onto a horizontal plane
 * through the character, sets a destination and a run speed of 75, and Update moves the character
 * there. Health (vida) is kept between 0 and 3, and reaching 0 reports defeat. A screen button
 * starts the lightBeast special, whose cooldown greys the button and shows a countdown. Coroutines
 * and collision handlers only flip flags and values such as atkanim, odama, hitado and moveSpeed,
 * and each Update turns them into animation, blade scaling and movement. Start needs lightblade,
 * lightblade1 and alvo assigned, and it needs the tagged GUI objects to exist in the scene.
 */
using UnityEngine;
using System.Collections;
 
 
public class kakashimove : MonoBehaviour {
	
	/// <summary>
	/// While true, Update pushes the character backward at 50 units per second. MenosVida sets it
	/// for 0.7 seconds.
	/// </summary>
	public bool hitado;
	public GameObject meucolisor;
	public GameObject[] target;
	public GameObject lightblade;
	public GameObject lightblade1;
	public GameObject lightbladeColisor;
	public GameObject targetlightblade;
	public GameObject lightbeastJutsu;
	public bool LightningBeast;
	public bool odama;
	public bool odamaanim;
	
	public GameObject vidabarra;
	public int vida;
	public GameObject recuperaeffect;
	public GameObject Derrota;
	
	
	
	public AudioSource socosound,tomanoDano,Walksound,soundEspecial;
	
	//Dinheiro
	public GUIText Displaydinheiro;
	public int dinheiro,dinheiroSilver,dinheiroSoul;
 
    public Transform Enemy;
    public Transform myTransform;
	public float destinationDistance;				//Distance between target and enemy
	public Vector3 destinationPosition;
   	public float moveSpeed;	
	
	
	public bool congelado;
	public bool atkanim;
	public bool ataque;
	public bool MenosVelocidade;
	
	public GameObject projectile;
	/// <summary>
	/// Minimum number of seconds between two heals granted by Recuperacao.
	/// </summary>
	public float fireRate = 0.01f;
	private float nextFire;
	public bool meteoro;
	
	public GameObject Mira;
	
	//Botao Especial
	public GUITexture BotaoEspecial;
	


	public Color cor;
	//Variaveis relacionadas ao timer do ataque
   	public float attackTimer;
   	/// <summary>
   	/// Number of seconds the special stays locked after use. lightBeast and MeteorosAtivar copy it
   	/// into attackTimer.
   	/// </summary>
   	public float cooldown = 5;
	/// <summary>
	/// Colour components the special button takes when attackTimer is 0, meaning the special is
	/// ready.
	/// </summary>
	public float aa,aaa,aaaa,aaaaa;

	
	//Variaveis do Timer
	public float TimerM;
	public GUIText timermagia;
	
	 
	/// <summary>
	/// While tGUI counts down, this stays true, so a press that landed on a GUI element is not also
	/// taken as a move order.
	/// </summary>
	public bool tocandoemGUIs;
	public float tGUI = 3;
	
    
	public GameObject alvo;
	/// <summary>
	/// Update copies this into alvo.active every frame, so Ativaralvo can show the target marker by
	/// setting the flag alone.
	/// </summary>
	public bool alvoativ;
	
	//Jutsu cancelado
	public bool Cancelado;
	
	/// <summary>
	/// Runs before Start, so meucolisor is already found when Start enables its collider. The three
	/// money values come from PlayerPrefs, which returns 0 for a missing key.
	/// </summary>
	public virtual void Awake(){
		 
	
		meucolisor = GameObject.FindGameObjectWithTag ("Player");
		// Layer 1 lets the hit animation play over the running and idle animations on the base
		// layer, at double speed.
		animation["Hitado"].layer = 1;
		animation["Hitado"].speed = 2;
		Derrota = GameObject.Find ("Derrota");
		
		//Carregando o dinheiro
		dinheiro = PlayerPrefs.GetInt("Dinheiro");
		dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
		dinheiroSoul = PlayerPrefs.GetInt("DinheiroSoul");
		
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
	}
 
	// Use this for initialization
	public virtual void Start () {
		meucolisor.collider.enabled = true;
		lightblade.active = false;
		lightblade1.active = false;
		
		alvo.active = false;
		
		myTransform = transform;
      	// Starting with the destination at the current position makes destinationDistance 0, so
      	// the character stays still until the first move order.
      	destinationPosition = myTransform.position;
     	
		vidabarra = GameObject.FindGameObjectWithTag("vidabara");
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText; 
		
		BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		
		
		timermagia.active = false;
		
	}
	
	public virtual void Update () {
		
			
		
		// Health is written to PlayerPrefs under VIDA on every frame.
		PlayerPrefs.SetInt("VIDA",vida);
		
		Physics.IgnoreLayerCollision (9,19,true);	
		
		target = GameObject.FindGameObjectsWithTag ("Enemy");
		
		
		// Clamping runs every frame, so gains above the cap last at most one frame. For example, a
		// potion taking vida from 2 to 12 becomes 3 on the next Update.
		if (vida > 3)
			vida = 3;
			
		if (vida < 0)
			vida = 0;
		  
		// Until the delayed Destroy removes the object half a second later, Update keeps running,
		// and Perdeu is sent again on each of those frames.
		if (vida == 0){
			
			Derrota.SendMessage("Perdeu",SendMessageOptions.RequireReceiver);
			
			Destroy (gameObject,0.5f);
		}
		
		if (tGUI == 0)
			tocandoemGUIs = false;
			
		// Counts the GUI block down by frame time. For example, 0.5 seconds at 60 frames per
		// second keeps the flag true for about 30 frames. The value is then clamped to exactly 0,
		// and the next frame clears the flag.
		if (tGUI > 0){
			
			tocandoemGUIs = true;
	     	tGUI -= Time.deltaTime;
			
			if (tGUI < 0)
				tGUI = 0;
		}
		
		
		if (alvoativ == true){
			
			alvo.active = true;	
		}
		
		
		if (alvoativ == false){
			
			alvo.active = false;	
		}
		
		
		if (attackTimer == 0){
				
			cor = new Color(aa,aaa,aaaa,aaaaa);
			timermagia.active = false;  
		}
			 
			
			 
			
		// The countdown is shown as whole seconds rounded by the "0" format, so 4.6 reads "5". The
		// button turns a translucent grey until the timer is clamped to 0.
		if (attackTimer > 0) {
			
			timermagia.active = true;
			
				timermagia.text = attackTimer.ToString("0"); 
			
				cor = new Color(0.5f,0.5f,0.5f,0.2f); 
				attackTimer -= Time.deltaTime;
			
			if (attackTimer < 0)
					attackTimer = 0;
		}
		
		BotaoEspecial.guiTexture.color = cor;
		

			

					
		Displaydinheiro.text = dinheiro.ToString();
			
		if (Cancelado == false){
				//Guarda porque no celular ele fala o tempo inteiro que ta apertando..
				
				if (Input.GetMouseButtonDown(0)){
					
					// Marking the press as a GUI touch here means the movement input checks later
					// in this same Update see tocandoemGUIs and ignore the press.
					if (BotaoEspecial.HitTest(Input.mousePosition)){
							tocandoemGUIs = true;
					
						tGUI = 0.5f;
					
						// Only fires when the cooldown has reached exactly 0, which the clamp
						// above guarantees once it runs out.
						if (attackTimer == 0){
							soundEspecial.Play();
							StartCoroutine(lightBeast());
						}
					}
				}
		}
			
		if (hitado)
			transform.Translate(Vector3.back * Time.deltaTime * 50);
		
		if (LightningBeast){
			moveSpeed = 0;
			animation.Play("LightBeast");
			animation["LightBeast"].speed = 2;
		}
		
		if (odamaanim){
			animation.Play("rigAction_005");
		}
		
		// During odama, the two blades grow by 5 and 4 units of scale per second. Once odama and
		// ataque are both off and the blade is inactive, they snap back to 1 and 0.81.
		if (odama){
			
			lightblade.transform.localScale += Vector3.one * 5 * Time.deltaTime;
			
			lightblade1.transform.localScale += Vector3.one * 4 * Time.deltaTime;
		}
		
		if (odama == false){
			if (lightblade.active == false){
				
				lightblade.transform.localScale = new Vector3(1,1,1);
				lightblade1.transform.localScale = new Vector3(0.81f,0.81f,0.81f);
				
			}
		}
		
		// A horizontal plane at the character's height. Raycasting the pointer ray onto it gives
		// the ground point to run to.
		var plane = new Plane(Vector3.up, myTransform.position);			//Plane invisivel
		float dist = 0;
		var hit = new RaycastHit();
	 
    
		var ray  = Camera.main.ScreenPointToRay(Input.mousePosition);
		// With dist still 0, point is the ray's origin. Only the input branches below replace
		// point, the rotation and the destination with the real plane hit.
		var point = ray.GetPoint(dist);
 
    
		Quaternion newRotation = Quaternion.LookRotation(point - transform.position);
		
		if (ataque == false){
			if (lightblade.active == false){
				
				lightblade.transform.localScale = new Vector3(1,1,1);
				lightblade1.transform.localScale = new Vector3(0.81f,0.81f,0.81f);
				
			}
		}
		
		if (ataque){
			lightblade.transform.localScale += Vector3.one *3 * Time.deltaTime;
			
			lightblade1.transform.localScale += Vector3.one * 2 * Time.deltaTime;
			
			animation.Play("LightBlade");
			animation["LightBlade"].speed = 2;
		}
		
		// Slowing only applies while moving. It replaces any positive speed, so both 75 and 100
		// become 37.5.
		if (MenosVelocidade && moveSpeed > 0)
			moveSpeed = 37.5f;
		

		if (congelado) 	
			moveSpeed = 0;
				
		if (moveSpeed == 0){
			Walksound.Stop();
			animation.CrossFade("Parado");
		}
		
		// Below speed 50, collisions between layers 9 and 10 are ignored. A new move order turns
		// them back on, so a run at 75 collides with layer 10 and a slowed run at 37.5 does not.
		if (moveSpeed < 50){
		Physics.IgnoreLayerCollision (9,10,true);
			}
		
		if (atkanim == true){
			animation.Play("LightBlade");
			animation["LightBlade"].speed = 2;
		}
			
		if (moveSpeed > 1){
			animation.Play("Correndo");
			animation["Correndo"].speed = 3;
			}	
			
		// Movement uses the distance measured on the previous frame and then re-measures it. Each
		// frame advances at most moveSpeed times frame time, for example 75 × 0.016 ≈ 1.2 units.
		if (destinationDistance > 3f){
			myTransform.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);
	  	}

  		destinationDistance= Vector3.Distance(destinationPosition, myTransform.position);
		
		if (destinationDistance < 3f){			//If the target is with the distance below 3 (is very close between target and enemy)
       		moveSpeed = 0;
      	}
		
      	
		//		Teclado
		if (Input.GetButton("Fire3") && (!tocandoemGUIs)){//	Se apertar o mouse E n podemo apertar em Guis (Para n abrir o item de trás)	
			
			moveSpeed = 75;
			wSound();
			Physics.IgnoreLayerCollision (9,10,false);
			// Holding the button re-aims every frame: the destination and facing follow the
			// pointer's hit on the character's plane.
			if(plane.Raycast(ray,out dist)){						//Fazendo Raycast
       			destinationPosition = ray.GetPoint(dist);
				
    				point = ray.GetPoint(dist);
 
    				newRotation = Quaternion.LookRotation(point - transform.position);
				
				myTransform.rotation = newRotation;
			}   
		}
		
		//				Celular\Android
		foreach (Touch touch in Input.touches){
							
			for(var i = 0; i < Input.touchCount; ++i){
               		if (Input.GetTouch(i).phase == TouchPhase.Began){
						
						
						if (!tocandoemGUIs){//	Se apertar o mouse E n podemo apertar em Guis (Para n abrir o item de trás)	
							moveSpeed = 75;
						wSound();
							Physics.IgnoreLayerCollision (9,10,false);
							if(plane.Raycast(ray,out dist)){						//Fazendo Raycast
		       					destinationPosition = ray.GetPoint(dist);
							
		    						point = ray.GetPoint(dist);
		 
		    						newRotation = Quaternion.LookRotation(point - transform.position);
							
								myTransform.rotation = newRotation;
							}   
						}
						
               		}
				}
		}
	}
	
	
	
	public virtual IEnumerator Atacando(){
		yield return new WaitForSeconds(1);
			ataque = true;
			
	}
	
	/// <summary>
	/// Entering the Cube trigger sets the speed to 100 and shows the blades for one second through
	/// atacles.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit){
		if (hit.name == "Cube"){
			Debug.Log("Eu To na Area");
		moveSpeed = 100;
		StartCoroutine(atacles());
		
		}
		
		if (hit.name == "Cube1"){
			Debug.Log("Eu To na Area do 1");
		}
		
	}
	
	/// <summary>
	/// Heals on every physics step spent inside a Barreira trigger while below full health.
	/// Recuperacao rate-limits how often a heal happens.
	/// </summary>
	public virtual void OnTriggerStay(Collider addf){
			
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			if (addf.gameObject.tag == "Barreira"){
				Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
				if (vida < 3){
					Recuperacao();
					Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
					}
				
				}
		}
	
	/// <summary>
	/// Written as a coroutine, so the waits below pause only this collision handler. Hearts give 1
	/// health and potions give 10, and the Update clamp then caps health at 3.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision collision){
		
			if (collision.collider.name == "Heart"){
				vida++;
				Destroy(collision.gameObject);
			}
			
			if (collision.collider.name == "Heart(Clone)"){
				vida++;
				Destroy(collision.gameObject);
			}
			

			if (collision.collider.name == "Pocao(Clone)"){
				vida += 10;
				Destroy(collision.gameObject);
			}
			
		if (collision.gameObject.tag == "Enemy"){
			// Only a plain player-ordered run at exactly 75 attacks. Raising the speed to 100
			// means further Enemy contacts during the one-second swing fail this check until a new
			// move order sets 75 again.
			if (moveSpeed == 75){
				atkanim = true;
				
					lightblade.active = true;
					lightblade1.active = true;
					
					moveSpeed = 100;
					socosound.Play();
					ataque = true;
					
					Instantiate(lightbladeColisor,targetlightblade.transform.position,targetlightblade.transform.rotation);
					
					yield return new WaitForSeconds(1);
					atkanim = false;
					ataque = false;
					
					lightblade.active = false;
					lightblade1.active = false;
			}
		}
		if (collision.gameObject.tag == "Enemy2"){
				atkanim = true;
				
				moveSpeed = 0;
				socosound.Play();
				// Bounces the enemy back by reversing its horizontal velocity and dropping the
				// vertical part. For example, (3, 2, -4) becomes (-3, 0, 4). The other object must
				// have a rigidbody.
				collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x,0,-collision.rigidbody.velocity.z);
				
				yield return new WaitForSeconds(1);
				atkanim = false;
				ataque = false;
			}
				
		if (collision.gameObject.tag == "Enemy3"){
				atkanim = true;
				
				moveSpeed = 0;
				socosound.Play();
				collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x,0,-collision.rigidbody.velocity.z);
				
				yield return new WaitForSeconds(1);
				atkanim = false;
				ataque = false;
			}
			if (collision.gameObject.tag == "Gelo"){
		
				congelado = true;
		}
		
		// Bronze adds 1 to dinheiroSoul, silver adds 1 to dinheiroSilver and gold adds 2 to
		// dinheiro. Each new total is saved to PlayerPrefs at once.
		if (collision.gameObject.tag == "Coinbronze"){
			dinheiroSoul++;
			PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
			Destroy(collision.gameObject);
		}
		
		if (collision.gameObject.tag == "Coinprata"){
			dinheiroSilver++;
			PlayerPrefs.SetInt("DinheiroSilver",dinheiroSilver);
			Destroy(collision.gameObject);
		}
		
		if (collision.gameObject.tag == "Coinouro"){
			dinheiro += 2;
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
			Destroy(collision.gameObject);
		}
		
		
		
		
		
	}
	
	/// <summary>
	/// Ends the freeze that a Gelo contact starts.
	/// </summary>
	public virtual void Liberado(){
		congelado = false;
	}
	
	/// <summary>
	/// Slows running to 37.5 for five seconds through the check in Update.
	/// </summary>
	public virtual IEnumerator Lentidao(){
		MenosVelocidade = true;
		yield return new WaitForSeconds(5);
		MenosVelocidade = false;
		
	}
	
	
	public virtual IEnumerator muralhadecristal(){
		yield return new WaitForSeconds(1);
		
		Instantiate(projectile , Mira.transform.position, transform.rotation);
	}
	
	/// <summary>
	/// Starts the special cooldown and holds the attack and meteor flags for one second.
	/// </summary>
	public virtual IEnumerator MeteorosAtivar(){
		//MeteorosAtivar
		attackTimer = cooldown;
		ataque = true;
		meteoro = true;
		//MeteorosAtivar
		
		yield return new WaitForSeconds(1);
		meteoro = false;
		ataque = false;
			
	}
	
	/// <summary>
	/// Blocks move orders for 0.5 seconds, in the same way a press on the special button does.
	/// </summary>
	public virtual void TocandoGUIs(){
		
			tocandoemGUIs = true;
			tGUI = 0.5f;
				
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		
	}

    /// <summary>
    /// Takes one health and disables meucolisor's collider for the 0.7-second knockback, so the
    /// same hit cannot land again during it.
    /// </summary>
    public virtual IEnumerator MenosVida(){
 		 	tomanoDano.Play();
		   	meucolisor.collider.enabled = false;
		
			Debug.Log("ASDWaa");
			animation.Play("Hitado");
      		vida--;
       		hitado = true;
		
			yield return new WaitForSeconds(0.7f);
          	hitado = false;
		
		meucolisor.collider.enabled = true;
      	}
      	
    
      	
	/// <summary>
	/// Rate-limits heals by moving nextFire fireRate seconds ahead. With 0.01, at most one heal
	/// happens per hundredth of a second. Each heal tells vidabarra to grow and spawns the recovery
	/// effect.
	/// </summary>
	public virtual void Recuperacao(){
		
		if (Time.time > nextFire){
			nextFire = Time.time + fireRate;
			vida++;
			vidabarra.SendMessage("Aumentarvida",SendMessageOptions.RequireReceiver);
						
			Instantiate(recuperaeffect, transform.position, transform.rotation);
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		}
			
			
	}
   
	public virtual IEnumerator atacles(){
		
		Debug.Log("EStou Na PosiCao Ataque");
		lightblade.active = true;
		lightblade1.active = true;
		yield return new WaitForSeconds(1);
		lightblade.active = false;
		lightblade1.active = false;
	}
	
	/// <summary>
	/// Timeline: the blades and animation appear at 0 seconds, grow from 1 to 3 seconds, then all
	/// flags clear and Update resets their scale.
	/// </summary>
	public virtual IEnumerator Odamalightblade(){
		lightblade.active = true;
		lightblade1.active = true;
		odamaanim = true;
		
		yield return new WaitForSeconds(1);
			odama = true;
		yield return new WaitForSeconds(2);
			odama = false;
			odamaanim = false;
		lightblade.active = false;
		lightblade1.active = false;
	}
	
	/// <summary>
	/// Shows the target marker and starts the cooldown. It plays the LightBeast animation for one
	/// second, then launches lightbeastJutsu from targetlightblade with a forward force of 10000.
	/// The blade hides 1.5 seconds later.
	/// </summary>
	public virtual IEnumerator lightBeast(){
		
		//lightBead
		StartCoroutine(Ativaralvo());
		attackTimer = cooldown;
    	LightningBeast = true;
		lightblade.active = true;
			yield return new WaitForSeconds(1);
		LightningBeast = false;
		//lightBead
		
		
		GameObject clone;
		clone = (GameObject)Instantiate(lightbeastJutsu, targetlightblade.transform.position, targetlightblade.transform.rotation);
		clone.rigidbody.AddForce(clone.transform.forward * 10000);
		 
		
		LightningBeast = false;
		
			yield return new WaitForSeconds(1.5f);
		lightblade.active = false;
	}
	
	/// <summary>
	/// Only starts the step sound at run speed 75 and when it is not already playing, so repeated
	/// calls do not restart it.
	/// </summary>
	public virtual void wSound(){
		if (moveSpeed == 75 && !Walksound.isPlaying){
			Walksound.Play();
		}
	}
	
	//Ativar Alvo para aparecer na Tela
	public virtual IEnumerator Ativaralvo(){
	
		alvoativ = true; //Ativar Alvo
		yield return new WaitForSeconds(1);
		alvoativ = false;
	}
}
