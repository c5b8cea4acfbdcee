/*
 * Drives the player character: each frame it moves the body toward a ground point picked with the
 * Fire3 button or a touch, picks idle, run and attack clips from speed and flag fields, clamps
 * health to 0..3 and ends the match at 0, and runs a cooldown-gated special button whose hold time
 * selects one of three attacks. Coroutines such as palmsAtk, rotJutsu and MenosVida only set flags
 * and timers for a fixed time, and Update reads those flags on later frames to play clips, show
 * effects and change moveSpeed. Collisions add health or currency saved to PlayerPrefs, freeze the
 * character or start a melee strike.
 */
using UnityEngine;
using System.Collections;

public class NejMovement : MonoBehaviour {
	
	//Colisor
	public bool hitado=false;
	public GameObject meucolisor;
    /// <summary>
    /// Refilled every frame in Update with every object tagged Enemy.
    /// </summary>
    public GameObject[] target;
	
	//Efeitos de Rasengan
	public GameObject rasenganeffect;
	public GameObject rasenganeffect2;
	public GameObject rasenganeffect3;
	public GameObject rasenganeffect1;
	
	//ColisorJutsus
	public GameObject slashColisor;
	public GameObject rasenganColisor;
	public GameObject odamaColisor;
	public GameObject targetrasengan;
	public bool odama;
	public bool odamaanim;
	
	//BarradeVida
	public GameObject vidabarra;
	/// <summary>
	/// Health, clamped to 0..3 at the start of each Update; reaching 0 ends the match.
	/// </summary>
	public int vida;
	public GameObject recuperaeffect;
	
	//Objeto para chamar objeto
	public GameObject Derrota;
	
	//Sound
	public AudioSource socosound;
	public AudioSource tomanoDano;
	public AudioSource Walksound;
	public AudioSource soundEspecial;
	public AudioSource palms;
	
	//money
	public GUIText Displaydinheiro;
	public int dinheiro;
	public int dinheiroSilver;

	public int dinheiroSoul;
	
	//Movement
	public Transform Enemy;
	public Transform myTransform;
	public float destinationDistance = 0.0F;
	public Vector3 destinationPosition = Vector3.zero;
	public float moveSpeed = 0.0F;
	
	//Jutsu
	public bool congelado;
	
	//colisor2
	public Transform ATK;
	public bool atkanim=false;
	public bool ataque=false;
	public bool MenosVelocidade=false;
	public GameObject projectile;

	
	public float fireRate = 0.01F;
	/// <summary>
	/// Earliest Time.time at which Recuperacao may heal again.
	/// </summary>
	private float nextFire = 0.0F;
	public bool meteoro=false;
	public GameObject Mira;
	//cooldown
	public GUITexture BotaoEspecial;
	public Color cor;
	/// <summary>
	/// Seconds left before the special button can be used again; Update counts it down to exactly
	/// 0, and the button only reacts at 0.
	/// </summary>
	public float attackTimer;
	public float cooldown = 5.0f;
	
	//Jutsu New
	public GameObject AirpalmJutsuColisor;
	public bool airpalmAnim=false;
	
	public GameObject dismantlingJutsuColisor;
	public bool windgroundeffect;
	public bool dismantlingAnim=false;
	/// <summary>
	/// Seconds the special button has been held in the current press; its value on release picks
	/// the attack.
	/// </summary>
	public float dismantlingTimer;
	public float dismantlingcooldown = 5.0f;
	
	//Color RGB
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	public float TimerM;
	
	//alvo
	public GUIText timermagia;
	public bool tocandoemGUIs=false;
	/// <summary>
	/// While above 0, movement input is ignored so that presses on GUI buttons don't also move the
	/// character.
	/// </summary>
	public float tGUI = 3;
	
	//alvo
	public GameObject alvo;
	public bool alvoativ=false;
	
	//Cancelado
	public bool Cancelado;
	
	/// <summary>
	/// Attack clips sit on higher layers than the base clips, so in Unity they play over Parado and
	/// Correndo; currency is loaded from PlayerPrefs, where a missing key reads as 0.
	/// </summary>
	void Awake(){
		animation["Hitado"].layer = 1;
		animation["Hitado"].speed=2;
		animation["NeJpalmAtk1"].layer = 3;
		animation["NeJpalmAtk2"].layer = 4;
		animation["NeJpalmAtk3"].layer = 5;
		animation["NejAtkinvestida"].layer = 6;

		meucolisor = GameObject.FindGameObjectWithTag("Player");
		Derrota = GameObject.Find("Derrota");
		dinheiro = PlayerPrefs.GetInt("Dinheiro");
		dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
		dinheiroSoul = PlayerPrefs.GetInt("DinheiroSoul");
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		ATK.active=false;
	



	}
	// Use this for initialization
	void Start () {
		alvo.active=false;
		meucolisor.collider.enabled=true;
		rasenganeffect.active=false;
		rasenganeffect1.active=false;
		rasenganeffect2.active=false;
		rasenganeffect3.active=false;
		myTransform = transform;
		// Starting at the current position makes the distance 0, so nothing moves until the first
		// input.
		destinationPosition = myTransform.position;
		this.vidabarra = GameObject.FindGameObjectWithTag("vidabara");
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
		BotaoEspecial = GameObject.FindGameObjectWithTag ("BotaoEspecial").guiTexture;
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		timermagia.active=false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Writes the current health to the VIDA key on every frame.
		PlayerPrefs.SetInt("VIDA", vida);
        target = GameObject.FindGameObjectsWithTag("Enemy");
		
		// Pickups may push health past 3; a potion's +10 from 2 gives 12, which becomes 3 here.
		if(vida>3){
			vida=3;
		}
		
		if(vida<0){
			vida=0;
		}
		// Stays true on every frame until the delayed Destroy runs, so Perdeu is sent again each
		// frame of that half second.
		if(vida==0){
			Derrota.SendMessage("Perdeu", SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject, 0.5f);
		}
		
		// Checked before the countdown, so the flag clears one frame after tGUI reaches 0.
		if(tGUI==0){
			tocandoemGUIs=false;
		}
		
		// TocandoGUIs or a button press sets 0.5, which blocks movement for about half a second.
		if(tGUI>0){
			tocandoemGUIs=true;
			tGUI -= Time.deltaTime;
			if(tGUI<0){
				tGUI=0;
			}
		}
		
		// Ativaralvo turns alvoativ on for one second; these two checks copy it onto the marker
		// object.
		if(alvoativ){
			alvo.active=true;
		}
		
		if(!alvoativ){
			alvo.active=false;
		}
		
		//NEJ NEW JUTSUS
		
		//Rasengan1
		
		if(airpalmAnim==true){
			// Set by rotJutsu for one second. A speed of 0.7 is above the idle check's 0 and below
			// the run check's 1, so neither later branch replaces this clip.
			animation.CrossFade("NeJpalmAtk2");
			animation["NeJpalmAtk2"].speed=2;
			moveSpeed=0.7f;
		}
		
			if(dismantlingAnim){
				windgroundeffect=false;
				animation.CrossFade("NeJpalmAtk3");
				animation["NeJpalmAtk3"].speed=2;
				moveSpeed=0.7f;
				Debug.Log("AAAAAAAAAAAAAAAAAAAAAAAAAAYYYYYYyy");
				
			}
			// Ground effect for the charge: under 1.5 seconds it is forced off, and past 1.5 the
			// flag set at the end turns it on from the next frame. A press held 2 seconds shows
			// it; a tap doesn't.
			if(dismantlingTimer<1.5f){
				windgroundeffect=false;
				rasenganeffect1.active=false;
			}
			if(windgroundeffect){
				rasenganeffect1.active=true;
			}
			if(!windgroundeffect){
				rasenganeffect1.active=false;
			}
			if(dismantlingTimer>1.5f){
				windgroundeffect=true;
			}
		
		//cooldown
		if(attackTimer==0){
			cor=new Color(aa,aaa,aaaa,aaaaa);
			timermagia.active=false;
		}
		
		if(attackTimer>0){
					timermagia.active=true;
          		// The "0" format rounds, so 4.6 seconds left shows as 5.
          		timermagia.text=attackTimer.ToString("0");
               cor=new Color(0.5f,0.5f,0.5f,0.2f);
               attackTimer -= Time.deltaTime;
               if(attackTimer<0){
               attackTimer = 0;
               }
		}
		
		//cooldownmeteoro
		BotaoEspecial.guiTexture.color = cor;
		
		// Only the gold count (dinheiro) is shown.
		Displaydinheiro.text = dinheiro.ToString();
		
			// On each frame meteoro is true, another MeteorosAtivar starts; each one keeps meteoro
			// true for one second and resets attackTimer to cooldown.
			if(meteoro){
				StartCoroutine(MeteorosAtivar());
			}
			
			// While the button is held and the cooldown is over, the hold time builds up in
			// dismantlingTimer; the GUI lock stops the same press from moving the character.
			if(Cancelado !=true && Input.GetMouseButton(0) && BotaoEspecial.HitTest(Input.mousePosition)){
			tocandoemGUIs=true;
			tGUI = 0.5f;
			 if(attackTimer == 0){
				if(!soundEspecial.isPlaying) soundEspecial.Play();
				dismantlingTimer += Time.deltaTime;
			 }
             
    		}
			
			if(Cancelado !=true && Input.GetMouseButtonUp(0) && BotaoEspecial.HitTest(Input.mousePosition)){
			tocandoemGUIs=true;
			
			if(attackTimer == 0){
			soundEspecial.Play();
				// Release thresholds: a hold between 1.5 and 3 seconds fires rotJutsu, and one
				// over 3 fires dismantlingJutsu. A release between 1 and 1.5 seconds, such as 1.2,
				// fires nothing.
				if(dismantlingTimer>1.5f && dismantlingTimer<3){
					Debug.Log("AAAAAAAAAAAADDDDD");
					
				StartCoroutine(rotJutsu());
					Debug.Log("AAAAAAAAAAAADDDDD");	
				}
				
				else if(dismantlingTimer>3){
					StartCoroutine(dismantlingJutsu());
				}
			}
			}
			
			// Runs after the check above. rotJutsu and dismantlingJutsu set attackTimer before
			// their first yield, and StartCoroutine runs that part at once, so a long hold fails
			// the check below and does not also fire palmsAtk.
			if(Cancelado !=true && Input.GetMouseButtonUp(0) && BotaoEspecial.HitTest(Input.mousePosition)){
				tocandoemGUIs=true;
			if(attackTimer == 0){
			if(dismantlingTimer<1){
			soundEspecial.Play();
			StartCoroutine(palmsAtk());
			} 
			}
			// The charge starts again from 0 once both release checks have read it.
			dismantlingTimer=0;
		}
		
		
		
		
			// MenosVida sets hitado for 0.7 seconds, which pushes the body back 50 units per
			// second along its own back direction.
			if(hitado){
				transform.Translate(Vector3.back * (Time.deltaTime*50));
			}
			
			// Set by palmsAtk and Odamarasengan. Speed 100 keeps the body moving while the palm
			// clip on layer 3 plays over the run clip that the speed check below starts.
			if(odamaanim){
				animation.CrossFade("NeJpalmAtk1");
				animation["NeJpalmAtk1"].speed=2;
				moveSpeed=100;
				palms.Play();
			}
			
			if(odama){
				rasenganeffect3.active=true;
			}
			
			if(!odama){
				rasenganeffect3.active=false;
			}
		
					
		 // The plane is horizontal at the player's height, so the picked point is level with the
		 // body and LookRotation only turns it around the vertical axis. These defaults are
		 // replaced once Raycast hits the plane.
		 Plane playerPlane = new Plane(Vector3.up, myTransform.position);
         float hitdist = 0.0F;
         Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
         Vector3 targetPoint =  ray.GetPoint(hitdist);
         Quaternion targetRotation = Quaternion.LookRotation (targetPoint - transform.position);
		
		//Movement
			if(ataque){
				animation.CrossFade("NejAtkinvestida");
			animation["NejAtkinvestida"].speed=3;
				
			}
			
			// Lentidao sets MenosVelocidade for 5 seconds; any movement then runs at 37.5, half
			// the 75 walk speed.
			if(MenosVelocidade && moveSpeed > 0){
			moveSpeed=37.5f;
				
			}
			
			if(congelado){
			moveSpeed = 0;
			}
			
			if(moveSpeed==0){
			    Walksound.Stop();
				animation.CrossFade("Parado");
			}
			
			
			// Speeds under 50 switch off collisions between layers 9 and 10; each new move input
			// switches them back on.
			if(moveSpeed<50){
				Physics.IgnoreLayerCollision(9,10,true);
			}
			
			
		
			// During an enemy strike a stopped character lunges at speed 100.
			if(atkanim==true && moveSpeed==0){
				moveSpeed = 100;
			  animation.CrossFade("NejAtkinvestida");
			  animation["NejAtkinvestida"].speed=3;
			}
			
			if(moveSpeed>1){
				animation.Play("Correndo");
				animation["Correndo"].speed=3;
				
			}
			
			//Movement2
				if (destinationDistance > 3.0f)
         			myTransform.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed*Time.deltaTime);
      			// The distance found here is tested at the top on the next frame; once under 3
      			// units the speed drops to 0 and the idle branch runs. At 75 units per second and
      			// 0.02 seconds per frame, each step covers 1.5 units.
      			destinationDistance = Vector3.Distance(destinationPosition, myTransform.position); 
				
				if(destinationDistance<3.0f){
					moveSpeed=0;
				}
			 
         // GetButton is true on every frame the button is held, so dragging keeps steering toward
         // the cursor.
         if (Input.GetButton("Fire3")   && !tocandoemGUIs){
			 
			
			 
			moveSpeed = 75;
				wSound();
				Physics.IgnoreLayerCollision(9,10,false);
				
			      if (playerPlane.Raycast(ray, out hitdist)) {
            		destinationPosition = ray.GetPoint(hitdist);
        			targetPoint =  ray.GetPoint(hitdist);
        			targetRotation = Quaternion.LookRotation (targetPoint - transform.position);
         			myTransform.rotation = targetRotation;
	
			}
		  }
		  
		  //touch
		  foreach (var touch in Input.touches) {
                            for(var i=0; i <Input.touchCount; ++i) {
                               if (Input.GetTouch(i).phase == TouchPhase.Began) {
									 if(!tocandoemGUIs){
									moveSpeed = 75;
				wSound();
				Physics.IgnoreLayerCollision(9,10,false);
				
			      if (playerPlane.Raycast(ray, out hitdist)) {
            		destinationPosition = ray.GetPoint(hitdist);
        			targetPoint =  ray.GetPoint(hitdist);
        			targetRotation = Quaternion.LookRotation (targetPoint - transform.position);
         			myTransform.rotation = targetRotation;
	
			}
		  }
			   }
			}
		  }
		
	}
	
	/// <summary>
	/// Sets ataque one second after it starts.
	/// </summary>
	IEnumerator Atacando () {
    yield return new WaitForSeconds(1); //tempo de execução da função
    ataque = true;

}
	
	   /// <summary>
	   /// Matches on object name; "Cube" starts atacles, which only logs and waits.
	   /// </summary>
	   void OnTriggerEnter(Collider hit) {
       
	   if(hit.name =="Cube"){
		    Debug.Log("Eu To na Area");
			StartCoroutine(atacles());
		   		    }
	   
	   if(hit.name =="Cube1"){
     	 Debug.Log("Eu To na Area do 1");
		}
	   
    }
	
	  /// <summary>
	  /// Standing inside a Barreira object heals while health is below 3, at the rate Recuperacao
	  /// allows.
	  /// </summary>
	  void OnTriggerStay(Collider addf) {
		  
		  Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
     if(addf.gameObject.tag == "Barreira")
      		{
        Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			   
			   if(vida < 3){
			Recuperacao();
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			
	   }
      }
	
    }
	
	
  /// <summary>
  /// As an IEnumerator, Unity runs this handler as a coroutine, so the waits below delay only its
  /// remaining steps.
  /// </summary>
  IEnumerator OnCollisionEnter (Collision collision) {
		
		//PowerUpVida
		
		if(collision.collider.name == "Heart"){
			vida+=1;
			Destroy(collision.gameObject);
        }
			
			
			
				if(collision.collider.name == "Heart(Clone)"){
			vida+=1;
			Destroy(collision.gameObject);
        }
		
		
		
			//Pocao attack+
		if(collision.collider.name == "Pocao(Clone)"){
			vida+=10;
			Destroy(collision.gameObject);
        }
			//Socos
			if(collision.gameObject.tag == "Enemy" && !odamaanim && moveSpeed == 75){
				
				// A strike happens only at the exact walk speed 75 set by move input and outside a
				// palm attack. Timeline: the collider spawns at once, effects show at 0.2 seconds
				// and everything resets at 0.7.
				atkanim = true;
			 ATK.active=true;
				socosound.Play();
				ataque=true;
				Instantiate(rasenganColisor, targetrasengan.transform.position, targetrasengan.transform.rotation);
				
        		yield return new WaitForSeconds(0.2f);
					rasenganeffect.active=true;
					rasenganeffect2.active=true;
				yield return new WaitForSeconds(0.5f);
				yield return new WaitForSeconds(0.0f);
			  atkanim = false;
				ataque = false;
				ATK.active=false;
				rasenganeffect.active=false;
					rasenganeffect2.active=false;
				
			}
		
			//ataque n2
				if(collision.gameObject.tag == "Enemy2"){
				
				atkanim = true;
			 ATK.active=true;		
				moveSpeed=0;		
				socosound.Play();
						// Expects the other object to carry a Rigidbody; its horizontal velocity
						// is reversed and its vertical velocity set to 0.
						collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0, -collision.rigidbody.velocity.z);
				
				yield return new WaitForSeconds(1);
			  atkanim = false;
				ataque = false;
				ATK.active=false;
			}
			
			//ataque n3
				if(collision.gameObject.tag == "Enemy3"){
				
				atkanim = true;
			 ATK.active=true;		
				moveSpeed=0;		
				socosound.Play();
						collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0, -collision.rigidbody.velocity.z);

				yield return new WaitForSeconds(1);
			  atkanim = false;
				ataque = false;
				ATK.active=false;
			}
			
			//Chao Gelado
				if(collision.gameObject.tag == "Gelo"){
				// Stays frozen until something calls Liberado.
				congelado = true;		
				}
				
				
/////////////////////////////////////////////////////////////////////////////////////MONEY SYSTEM
					
					if(collision.gameObject.tag == "Coinbronze"){
					// Bronze and silver add 1 and gold adds 2. Each count is written to
					// PlayerPrefs at once, and Awake reads those keys back.
					dinheiroSoul+=1;
					PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
			    	Destroy(collision.gameObject);
                }
				
                   if(collision.gameObject.tag == "Coinprata"){
					dinheiroSilver+=1;
					PlayerPrefs.SetInt("DinheiroSilver",dinheiroSilver);
			    	Destroy(collision.gameObject);
                }	
					
	
						if(collision.gameObject.tag == "Coinouro"){
					dinheiro=dinheiro+2;
					PlayerPrefs.SetInt("Dinheiro",dinheiro);
			    	Destroy(collision.gameObject);
                }				
				
    }
	
	
	
		/// <summary>
		/// Slows movement for 5 seconds through the cap in Update.
		/// </summary>
		IEnumerator Lentidao () {
    		MenosVelocidade=true;
    		yield return new WaitForSeconds(5);
			MenosVelocidade=false;
		
}
		
		public void Liberado(){
			congelado=false;
		}
		
			/// <summary>
			/// Spawns projectile at Mira one second after the call, facing the way the character
			/// faces.
			/// </summary>
			IEnumerator muralhadecristal () {
    		yield return new WaitForSeconds(1);
			Instantiate(projectile, Mira.transform.position, transform.rotation);
			
		
}
		
		IEnumerator MeteorosAtivar () {
    	attackTimer=cooldown;
			ataque=true;
				meteoro=true;		
		yield return new WaitForSeconds(1);
			
				meteoro=false;
		
		ataque=false;
}

 /// <summary>
 /// Public hook that gives the same half-second movement lock as pressing the special button.
 /// </summary>
 public void TocandoGUIs(){

	    tocandoemGUIs=true;
	    tGUI = 0.5f;
     Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");


 }
	
	
	IEnumerator MenosVida () {
		tomanoDano.Play();
		
// With the collider off for the 0.7 seconds of the hit, further contacts can't take another point
// during the knockback.
meucolisor.collider.enabled=false;
		Debug.Log("ASDWaa");
		animation.Play("Hitado");
		vida-=1;
		hitado=true;
		
		yield return new WaitForSeconds(0.7f);
		hitado=false;
		meucolisor.collider.enabled=true;
		
	}
	
	public void Recuperacao () {
    	// fireRate 0.01 allows one heal per 0.01 seconds; with health at 1, two more heals reach 3
    	// and the check in OnTriggerStay stops healing.
    	if (Time.time > nextFire) {
       		 nextFire = Time.time + fireRate;
			 vida+=1;
			 	this.vidabarra.SendMessage("Aumentarvida", SendMessageOptions.DontRequireReceiver);
				 Instantiate(recuperaeffect, transform.position, transform.rotation);
				Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
    }
}
	
	
	
	
	
	IEnumerator atacles () {

		Debug.Log("EStou Na PosiCao Ataque");
    yield return new WaitForSeconds(1); //tempo de execução da função
	
	
}
	
	/// <summary>
	/// Timeline: the palm clip starts at once, the effect shows at 0.7 seconds, the collider spawns
	/// and movement stops at 1.5, and all resets at 2.0. The character's own collider stays off
	/// throughout.
	/// </summary>
	IEnumerator Odamarasengan () {
		attackTimer=cooldown;
		
		collider.enabled=false;
		odamaanim=true;
		yield return new WaitForSeconds(0.7f);
		odama=true;
		yield return new WaitForSeconds(0.8f);
		Instantiate(odamaColisor, targetrasengan.transform.position, targetrasengan.transform.rotation);
		moveSpeed=0;
		yield return new WaitForSeconds(0.5f);
		odama=false;
		odamaanim=false;
		collider.enabled=true;
		
		
	}
	
	IEnumerator rasenganEffect () {
		
		rasenganeffect.active=true;
		yield return new WaitForSeconds(0.5f);
		rasenganeffect.active=false;
	}
	
	/// <summary>
	/// Footsteps start only at walk speed 75 and are never restarted while already playing.
	/// </summary>
	public void wSound () {
    	if (moveSpeed == 75 && !Walksound.isPlaying){
       		Walksound.Play();
		}
}
	
	/// <summary>
	/// Sets a one-second cooldown. The clip plays for 0.7 seconds, then the collider spawns and the
	/// effect shows for 0.8 seconds.
	/// </summary>
	IEnumerator palmsAtk () {
		attackTimer=1;
		odamaanim=true;
		yield return new WaitForSeconds(0.7f);
		odama=true;
		odamaanim=false;
		Instantiate(rasenganColisor, targetrasengan.transform.position, targetrasengan.transform.rotation);
		yield return new WaitForSeconds(0.8f);
		odama=false;
	}
	
	/// <summary>
	/// The charge is cleared and the full cooldown set before the first yield; after one second the
	/// collider spawns and is pushed forward with force 5000.
	/// </summary>
	IEnumerator dismantlingJutsu () {
		StartCoroutine(Ativaralvo());
		attackTimer=cooldown;
		dismantlingTimer=0;
		
		dismantlingAnim=true;
		
		yield return new WaitForSeconds(1f);
		GameObject clone =(GameObject)Instantiate(dismantlingJutsuColisor, targetrasengan.transform.position, targetrasengan.transform.rotation);
		clone.rigidbody.AddForce(clone.transform.forward * 5000);
		
		dismantlingAnim=false;
	}
	
	/// <summary>
	/// Same sequence as dismantlingJutsu but with a fixed 10-second cooldown and force 3000.
	/// </summary>
	IEnumerator rotJutsu () {
		StartCoroutine(Ativaralvo());
		attackTimer=10;
		dismantlingTimer=0;
		
		airpalmAnim=true;
		
		yield return new WaitForSeconds(1f);
		GameObject clone =(GameObject)Instantiate(AirpalmJutsuColisor, targetrasengan.transform.position, targetrasengan.transform.rotation);
		clone.rigidbody.AddForce(clone.transform.forward * 3000);
		
		airpalmAnim=false;
	}
	
	/// <summary>
	/// Shows the target marker for one second through alvoativ.
	/// </summary>
	public IEnumerator Ativaralvo(){
		alvoativ=true;
		yield return new WaitForSeconds(1);
		alvoativ=false;
	}
}
