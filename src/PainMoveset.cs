/*
 * Drives a player character: clicks or taps steer it across a horizontal plane through its own
 * position, while collisions hand out health, coins, freezes and melee hits. Health is clamped to
 * 0..3 every frame, saved to PlayerPrefs, and reaching 0 sends the defeat message and destroys the
 * object. Two special buttons each have a cooldown timer that sets the button's tint and countdown
 * text. Coroutines run each jutsu as a timed sequence and raise flags that Update reads to pick
 * animations and to zero moveSpeed. Many places write moveSpeed, so the order of steps in Update
 * decides its final value each frame. Start must instantiate the button and timer prefabs before
 * it looks up their "(Clone)" objects by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PainMoveset : MonoBehaviour {
	// CONTROLE DA BARRA DE VIDA //
	public bool
	hitado;
	
	/// <summary>
	/// Awake sets this to the object tagged Player. MenosVida turns its collider off for the 0.7 s
	/// hit window, and Start turns it back on.
	/// </summary>
	public GameObject
	meucolisor;
	
	/// <summary>
	/// Refilled every frame in Update with all objects tagged Enemy.
	/// </summary>
	public GameObject[]
	target;
	
	/// <summary>
	/// Shown only during the 0.5 s of a melee hit outside Budamodo; Start hides it.
	/// </summary>
	public GameObject
	ChackraHand;
	public GameObject
	EmergeForest;
	public GameObject
	buda;
	public GameObject
	budahand;
	
	/// <summary>
	/// Prefab that BudaJutsu (force 100) and BudaHandJutsu (force 10000) spawn at targetJutsu and
	/// push forward.
	/// </summary>
	public GameObject
	Bashotenin;
	/// <summary>
	/// Spawn point for the jutsu prefabs and for the melee atkColisor.
	/// </summary>
	public GameObject
	targetJutsu;
	
	// Colisor do Ataque
	public GameObject
	atkColisor;
	
//	## TECNICAS ##	/
	
	// BASHOTEN MODO BUDA //
	public bool
	BashoteninAnim;
	
	// CLONE SUSANOO //
	public bool
	cloneAnim;

	// EMERGE DO BOSQUE DIVINO //
	public bool
	EmergeForestanim;
	
	// BUDA MODO //
	public bool
	Budamodo;
	
	//	BARRA DE VIDA	/
	public GameObject
	vidabarra;
	/// <summary>
	/// Update clamps this to 0..3 each frame, so a potion taken at 2 gives 12, which becomes 3 on
	/// the next frame.
	/// </summary>
	public int
	vida = 3;
	
	public GameObject
	recuperaeffect;
	
	/// <summary>
	/// Awake finds this by name; it receives "Perdeu" when vida reaches 0.
	/// </summary>
	public GameObject
	Derrota;

	// DEFININDO SOM //
	// SLASH DO AMATERATSU
	public AudioSource
	slashsusanoo;
	// SOCO QUE ACERTOU
	public AudioSource
	socosound;
	// SOM QUE APARECE //
	public AudioSource
	SusanooApper;
	// BARULHO QUANDO LEVA DANO /
	public AudioSource
	tomanoDano;
	// BARULHO AO ANDAR  /
	public AudioSource
	Walksound;
	// SOM ESPECIAL //
	public AudioSource
	soundEspecial;
	
	//	## CONTROLE ##	/
	// CONTROLA A MOEDA //
	public GUIText
	Displaydinheiro;
	/// <summary>
	/// Three currencies, loaded in Awake and written to PlayerPrefs at the moment a coin is picked
	/// up; only this one is shown on screen.
	/// </summary>
	public int 
		dinheiro;
	public int 
		dinheiroSilver;
	public int 
		dinheiroSoul;

	// JOYSTICK converted to object pressing //
	public Transform Enemy;
	public Transform myTransform;      //this transform
	public float destinationDistance;  //if destinationDistance is less than 3 - do not move (stay in place)
	public Vector3 destinationPosition; //the destination Point
	/// <summary>
	/// Set to 75 when running and 37.5 when slowed; 0 means idle. Values below 50 turn off
	/// collisions between layers 9 and 10.
	/// </summary>
	public float moveSpeed; // Velocidade de andar
	/// <summary>
	/// Set by touching a Gelo object and cleared only in Liberado; while true, Update forces
	/// moveSpeed to 0.
	/// </summary>
	public bool
	congelado;
	/// <summary>
	/// While true, Update restarts WeaponAtk every frame.
	/// </summary>
	public bool atkanim;
	public bool ataque;
	public bool MenosVelocidade;
	
	//Esferica  Jutsu
	public GameObject projectile;
	/// <summary>
	/// Used by Recuperacao with nextFire so that healing happens at most once every 0.01 s of game
	/// time.
	/// </summary>
	public float fireRate = 0.01f;
	private float nextFire;
	
	//Meteoro Jutsu
	public bool meteoro;
	public GameObject Mira;
	//Especial
	public GUITexture BotaoEspecial;
	public GUITexture BotaoEspecial2;
	public GameObject BotaoEspecial2gb;
	
	
	//Cor para bot達o de especial
	
	public Color cor;
	/// <summary>
	/// Counts down from cooldown to 0 in Update; 0 means the first special button is ready.
	/// </summary>
	public float attackTimer;
	public float cooldown =5f;

	
	
	
	/// <summary>
	/// Second button's timer, shared by BudaHandJutsu, EmergeForestJutsu, katongoukamekkyaku and
	/// susanooslash2.
	/// </summary>
	public Color cor2;
	public float attackTimer2;
	public float cooldown2 = 5f;
	
	
	
	
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	
	
	
	///TIMER MAGIA
	public float TimerM;
	
	public GUIText timermagia;
	public GUIText timermagiaMadara;
	/// <summary>
	/// Prefab that Start instantiates; timermagiaMadara is then taken from its clone.
	/// </summary>
	public GameObject timermagiaMadaragb;
	public GameObject
	  alvo;
	/// <summary>
	/// Update mirrors this flag onto alvo's active state each frame; Ativaralvo holds it true for 1
	/// s.
	/// </summary>
	public bool alvoativ;
	
	
	/// <summary>
	/// True while tGUI is above 0. It blocks Fire3 and touch movement so that tapping a button does
	/// not also move the character.
	/// </summary>
	public bool
	  tocandoemGUIs;

	  	/// <summary>
	  	/// Starts at 3, so movement input is ignored for the first three seconds.
	  	/// </summary>
	  	public float tGUI= 3;


void Awake(){
	
	
	meucolisor = GameObject.FindGameObjectWithTag("Player");
	
	 // Higher layers override lower ones, so the jutsu and weapon clips (layers 2 and 3) win over
	 // Hitado (layer 1), which in turn wins over the run and idle clips on layer 0.
	 animation ["Bashotenin"].layer = 2;
	 animation ["InvokClone"].layer = 3;
	 animation ["WeaponAtk"].layer = 3;
	 animation ["Hitado"].layer =1;
	 animation ["Hitado"].speed =2;
	Derrota = GameObject.Find("Derrota");
	
	// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with no money.
	dinheiro = PlayerPrefs.GetInt("Dinheiro");
	dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
	dinheiroSoul = PlayerPrefs.GetInt("DinheiroSoul");
	Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
}
	// Use this for initialization
	void Start ()
	{
		
		
		// Positions are in viewport space (0..1) for the legacy GUI objects. These instances must
		// exist before the lookups of "(Clone)" names further down.
		Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f,0.3f,0), this.transform.rotation);
		Instantiate(timermagiaMadaragb, new Vector3(0.9191992f,0.2815399f,0.9975295f), this.transform.rotation);
		
		meucolisor.collider.enabled =true;
			alvo.active = false;
		//movement 
			myTransform = transform; //cache transform
			destinationPosition = myTransform.position; //set the current destination to the current position - so player does not start off automatically
			
		
		
		//Barra De vida
		vidabarra = GameObject.FindGameObjectWithTag("vidabara");
		//Magic Timer
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
		// Unity names instantiated objects with a "(Clone)" suffix, which is why this lookup works
		// only after the Instantiate above.
		timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
		
		
		//BOT達O ESPECIAL
		BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		BotaoEspecial2 =  GameObject.Find("SharinganBotaoEspecial(Clone)").guiTexture;
		
		
		
		//CONTROLADOR DE MOEDA
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		
		
		
		
		
		// Both countdown texts start hidden; Update shows them while their timer is above 0.
		timermagia.active = false;
		timermagiaMadara.active = false;
		
		ChackraHand.active = false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs before the clamp below, so it stores whatever collisions or coroutines set since
		// the last frame.
		PlayerPrefs.SetInt("VIDA",vida);
		
		target = GameObject.FindGameObjectsWithTag("Enemy");
			if(vida>3) vida =3;
		if(vida<0)vida=0;
		
		// The Destroy is delayed 0.5 s, so Update keeps running until then and sends "Perdeu" on
		// each of those frames.
		if(vida == 0){
			Derrota.SendMessage("Perdeu",SendMessageOptions.DontRequireReceiver);
			Destroy(this.gameObject, 0.5f);
			
		}
		
		// The flag clears one frame after tGUI hits 0. From 0.5 s at 0.02 s per frame, input stays
		// blocked for about 25 frames.
		if(tGUI ==0)
			tocandoemGUIs = false;
		
		if(tGUI >0){
			tocandoemGUIs =true;
			tGUI -= Time.deltaTime;
		
		if (tGUI <0)
				tGUI =0;
				}
		if(alvoativ)
				alvo.active = true;	
		
	if(!alvoativ)
			alvo.active = false;	
			
		
				///Cooldown Magia
		
		if(attackTimer==0){
			// The idle tint is built from the four fields as red, green, blue and alpha.
			cor = new Color(aa,aaa,aaaa,aaaaa);
			timermagia.active = false;
		}
	
		if (attackTimer >0){
			timermagia.active = true;
			// The "0" format rounds, so a timer of 4.6 shows "5".
			timermagia.text = attackTimer.ToString("0");
			
		
			// A grey, mostly transparent tint marks the button as cooling down.
			cor =new Color(0.5f,0.5f,0.5f,0.2f);
			attackTimer -= Time.deltaTime;
		
			if (attackTimer <0)
				attackTimer =0;
		}
		
		
		
		
		// Applied every frame, so the tint follows the timer without any separate event.
		BotaoEspecial.guiTexture.color = cor;
		
		
		
		
		// Cooldown - Magia 2 - (JUTSU SHARINGAN) //
		if(attackTimer2==0)
		{
			cor2 = new Color(aa,aaa,aaaa,aaaaa);
			timermagiaMadara.active = false;
		}
	
		if (attackTimer2 >0)
		{
			timermagiaMadara.active = true;
			// Same countdown display as above, for the second button.
			timermagiaMadara.text = attackTimer2.ToString("0");
			
		
			cor2 =new Color(0.5f,0.5f,0.5f,0.2f);
			attackTimer2 -= Time.deltaTime;
		
			if (attackTimer2 <0)
				attackTimer2 =0;
		}
		
		
		
		
		
		// Applied every frame like the first button's tint.
		BotaoEspecial2.guiTexture.color = cor2;
		
		
		

		// CONTROLE DE MOEDA //
		
		
		
		Displaydinheiro.text = dinheiro.ToString();
		
		
		
		// While the flag is set, Divineforrest is crossfaded at double speed on every frame.
		if(EmergeForestanim){
			animation ["Divineforrest"].speed = 2f;
			animation.CrossFade("Divineforrest");
		}
		
		
		// Set by BudaJutsu for 2 s. It zeroes moveSpeed each frame, which keeps the character in
		// place during the cast.
		if(BashoteninAnim){
			
			animation.Stop("ParadoMadara");
			
			moveSpeed = 0;
			animation ["Bashotenin"].speed = 2f;
			animation.CrossFade("Bashotenin");
		
		}
		
		
		// Set by BudaHandJutsu and EmergeForestJutsu. It holds the character still while
		// InvokClone plays.
		if(cloneAnim){
			moveSpeed = 0;
			animation ["InvokClone"].speed =2f;
			animation.CrossFade("InvokClone");
		}
		
	// Any tap on the button blocks movement for 0.5 s, even during cooldown; the jutsu starts only
	// when the timer is 0.
	if(Input.GetMouseButtonDown(0) &&BotaoEspecial.HitTest(Input.mousePosition) )
	{
			tocandoemGUIs =true;
			tGUI = 0.5f;
		if(attackTimer==0){
			StartCoroutine(BudaJutsu() );
		}
		
	}
	
	// The second button starts BudaHandJutsu in Budamodo and EmergeForestJutsu otherwise. The two
	// conditions exclude each other, so only one fires per tap.
	if( Budamodo && Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) )
	{
			
				tocandoemGUIs =true;
			tGUI = 0.5f;
		if (attackTimer2 == 0) {
			
			StartCoroutine(BudaHandJutsu() );
		}
		
	}
	
	
	if( !Budamodo && Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition))
	{
	
	
			
				tocandoemGUIs =true;
			tGUI = 0.5f;
		if (attackTimer2 == 0) {
			StartCoroutine(EmergeForestJutsu() );
		}
		
	}
	
		
	
		// During MenosVida's 0.7 s, this pushes the character back at 50 units per second, about
		// 35 units in total.
		if(hitado)
		transform.Translate(Vector3.back * Time.deltaTime * 50);
		
	  //create a Plane at transform.position facing Vector3.up
        Plane playerPlane = new Plane(Vector3.up, myTransform.position);

        //Plane.Raycast stores the distance from ray.origin to the hit point in this variable:
        float hitdist = 0.0f;

        // Get a ray from the mouse position:
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


        // With hitdist still 0, this is the ray's origin. Both values are recomputed from the real
        // hit point below before they are applied.
        Vector3 targetPoint =ray.GetPoint(hitdist);//pos mouse

        Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
		
		
		// Order matters: slow halves a run to 37.5, then freeze sets it to 0, so freeze wins.
		if(  MenosVelocidade && moveSpeed > 0)
		moveSpeed = 37.5f;
			
		if(  congelado)
		moveSpeed = 0;
			
		// Idle at zero speed: the walk sound stops and the idle clip crossfades in.
		if(moveSpeed == 0)
		{
		
		Walksound.Stop();
		animation.CrossFade("ParadoMadara");
		}
		
		// Idle or slowed movement turns off collisions between layers 9 and 10; starting a run at
		// 75 turns them back on.
		if(moveSpeed<50){
			
			Physics.IgnoreLayerCollision( 9,10,true);
			
			
			}
		
		if(atkanim){
			animation ["WeaponAtk"].speed =4f;
			animation.Play("WeaponAtk");
			
		}
		
		// Correndo plays at any speed above 1, including the slowed 37.5.
		if(moveSpeed >1)
		{
		animation.Play("Correndo");
		animation ["Correndo"].speed =3f;
	
		}	
		
		
        // Compares last frame's distance; the default of 0 means no step is taken until the
        // distance below is first computed. At 75 and 0.02 s per frame, each step is 1.5 units.
        if(destinationDistance>3.0f) //if distance to cast point is less than 3 don't move
            myTransform.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);

        //set variable to the distance from destinationPosition to myTransform.position
        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);

        //if the distance is less than 3 stop moving
        if(destinationDistance<3.0f)
        {
            // Anything within 3 units counts as arrived, which also triggers the idle branch on
            // the next frame.
            moveSpeed = 0;
        }
        /////////// end of movement////////////////////
		
		
	
		if(Input.GetButton("Fire3") && !tocandoemGUIs) {
          // Exactly 75 is the value that wSound and the melee check in OnCollisionEnter test for.
          moveSpeed = 75; wSound();
			Physics.IgnoreLayerCollision( 9,10,false);
        // The ray is cast onto the horizontal plane at the character's height. On a miss the speed
        // is still 75, so the character heads for the previous destination.
        if (playerPlane.Raycast(ray, out hitdist)) 
        {
            //get the hit point:
            destinationPosition=ray.GetPoint(hitdist);

            //rotate player to look where we clicked
            //save hitPoint in _targetPoint
            targetPoint =ray.GetPoint(hitdist);
            //rotate to where we clicked:
            targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
            myTransform.rotation = targetRotation;
            

        }
		}
		
		
			// MOVIMENTO JOYSTICK
        foreach(Touch uab in Input.touches)
        {
            // The outer loop repeats this scan once per touch. The destination comes from the ray
            // built above from Input.mousePosition; the touch index only decides whether a new tap
            // began.
            for (var childIndex = 0; childIndex < Input.touchCount; childIndex++)
            {
                if (Input.GetTouch(childIndex).phase == TouchPhase.Began && !tocandoemGUIs)
                {
					 moveSpeed = 75; wSound();
							Physics.IgnoreLayerCollision( 9,10,false);
        if (playerPlane.Raycast(ray, out hitdist)) 
        {
            //get the hit point:
            destinationPosition = ray.GetPoint(hitdist);

            //rotate player to look where we clicked
            //save hitPoint in _targetPoint
            targetPoint = ray.GetPoint(hitdist);
            // rotate to where we clicked:
           targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
            myTransform.rotation = targetRotation;
            

        }

            
                } 
                
            }
        }
	}
	
	//ativar ataque
	IEnumerator  Atacando(){
		
		
	// Sets ataque after a one-second delay.
	yield return new WaitForSeconds(1);
	ataque = true;
	}

void OnTriggerEnter( Collider hit){
	
	// Trigger areas are matched by object name, not by tag.
	if(hit.name == "Cube"){
		Debug.Log("Eu To na Area");
		
		atacles();
	}
	
	if(hit.name == "Cube1")
		Debug.Log("Eu To na Area do 1");
		
		
}


void OnTriggerStay(Collider addf){

		// Standing inside a Barreira heals once per Recuperacao interval until vida reaches 3.
		if(addf.gameObject.tag == "Barreira"){
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
	
		if(vida<3){
		Recuperacao();
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");}
		
		
		}
		



}

	//colisoes
	public
	IEnumerator
	OnCollisionEnter(
		Collision
		collision
		)
	
	
	{
		// Each Heart adds 1 and each potion adds 10; the Update clamp brings either result back to
		// at most 3.
		if(
			collision.collider.name == "Heart" ){
				vida ++;
				Destroy(collision.gameObject);
			}
		if(
			collision.collider.name == "Heart(Clone)" ){
				vida ++;
				Destroy(collision.gameObject);
			}
		if(
			collision.collider.name == "Pocao(Clone)" ){
				vida +=10;
				Destroy(collision.gameObject);
			}
		
		// Botando Pedra no caminho ///
		
		
		if(collision.collider.name == "tree")
			moveSpeed =0;
		
		
		
		
		
		// BUDA JUTSUUU
		if(Budamodo){
			
			// In Budamodo, touching an enemy stops the character and starts BudaHand, which spawns
			// the hand after about 1 s. The slash sound plays 0.5 s after the contact.
			if(collision.gameObject.tag == "Enemy"){
				moveSpeed =0;
					StartCoroutine(BudaHand());
				yield return new WaitForSeconds(0.5f);
					slashsusanoo.Play();
			yield return new WaitForSeconds(1);
				
			}
		}
		
		
		if(!Budamodo){
		
		// Melee hits only at full run speed, so a slowed run at 37.5 does not strike. The attack
		// collider exists from spawn, and the hand and flags reset after 0.5 s.
		if(collision.gameObject.tag == "Enemy" && moveSpeed ==75 ){
			atkanim = true;
			moveSpeed =0;
			socosound.Play();
			ataque = true;
			
			ChackraHand.active = true;
			
			Instantiate(atkColisor, targetJutsu.transform.position, targetJutsu.transform.rotation);
			
			yield return new WaitForSeconds(0.5f);
				
				ChackraHand.active = false;
			atkanim = false;
			ataque = false;
		}
		}
		
		
		//socos dos inimigos
		if(collision.gameObject.tag == "Enemy2"){
			atkanim = true;
			moveSpeed =0;
			socosound.Play();
			// Reverses the enemy's horizontal velocity and removes its vertical part, so (3, 1,
			// -2) becomes (-3, 0, 2).
			collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0, - collision.rigidbody.velocity.z);
		
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
		}
		
		if(collision.gameObject.tag == "Enemy3"){
			atkanim = true;
			moveSpeed =0;
			socosound.Play();
			collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0, - collision.rigidbody.velocity.z);
		
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
		}
		
		
		if(collision.gameObject.tag == "Gelo")
		congelado = true;
		
		
		
		// MOEDINHAS //
		
		if(collision.gameObject.tag == "Coinbronze"){
		// Bronze adds to the Soul count, silver to Silver, and gold adds 2 to dinheiro; each is
		// saved as soon as it is collected.
		dinheiroSoul++;
		PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
		
		Destroy(collision.gameObject);//destroi
		}
		
		if(collision.gameObject.tag == "Coinprata"){
		dinheiroSilver++;
			PlayerPrefs.SetInt("DinheiroSilver",dinheiroSilver);
		Destroy(collision.gameObject);//destroi
		}
		
		if(collision.gameObject.tag == "Coinouro"){
		dinheiro= dinheiro+2;
				PlayerPrefs.SetInt("Dinheiro",dinheiro);
		Destroy(collision.gameObject);//destroi
		}
		
		
		
		

		
	
	
}
	
	//descongelar
	void Liberado(){
	
	// This is the only place that clears the freeze set by Gelo.
	congelado = false;
	
	
	
	}
	
	
	
	// Jutsus Slow
	IEnumerator  Lentidao(){
	
	// For 5 s, Update slows a run to 37.5 every frame.
	MenosVelocidade = true;
	// For 5 s, Update slows a run to 37.5 on every frame.
	yield return new WaitForSeconds(5);
	
	MenosVelocidade = false;
	
	
	}
	
	
	//jutsu habilidade especial//
	
	IEnumerator  muralhadecristal(){
	yield return new WaitForSeconds(1);
	
	// Fires one projectile from Mira, 1 s after the call.
	Instantiate(projectile, Mira.transform.position, transform.rotation);
		
	
	}
	
	
	
	
	
	IEnumerator  MeteorosAtivar(){
	
// Uses the first button's cooldown and raises ataque and meteoro for 1 s.
attackTimer = cooldown;
	
	
	
		ataque = true;
		meteoro = true;
	
		
		yield return new WaitForSeconds(1);
	meteoro = false;
			ataque = false;
	
	}
	
	
	/// <summary>
	/// Blocks movement input for 0.5 s, the same as tapping a special button.
	/// </summary>
	public void TocandoGUIs(){
	tocandoemGUIs =true;
	tGUI = 0.5f;
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
	}
	
	
	
	
	
	public
	IEnumerator
	MenosVida()
 {
 	
 	// The hurt sound always plays, but damage and knockback apply only outside Budamodo.
 	tomanoDano.Play();
	if(!Budamodo){
		// The Player-tagged collider is off for 0.7 s, which keeps further hits from registering
		// during the knockback.
		meucolisor.collider.enabled =false;
	
	Debug.Log("ASDWaa");
	animation.Play("Hitado");
	vida--;
	hitado = true;
	yield return new WaitForSeconds(0.7f);
	hitado = false;
	meucolisor.collider.enabled =true;
	}
}
	
	
	void Recuperacao(){
		
	  // Heals at most once per fireRate. The health bar is told through "Aumentarvida" and a
	  // recovery effect is spawned.
	  if (Time.time > nextFire) 
        {
		 nextFire = Time.time + fireRate;
		vida ++;
		vidabarra.SendMessage("Aumentarvida",SendMessageOptions.DontRequireReceiver);
		
		Instantiate(recuperaeffect,transform.position,transform.rotation);
		
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");}
	

	}
	
	//SUSANOO JUTSUS//
	
	//buda jutsu//
	
	IEnumerator BudaJutsu(){
		// Timeline: at 0 s the cooldown and animation start; at 1 s Bashotenin spawns with force
		// 100; at 2 s the animation ends and the camera shakes.
		attackTimer = cooldown;
		
		
		 
		
		 
		BashoteninAnim = true;
		
		
		
		yield return new WaitForSeconds(1);

					GameObject clone =(GameObject) Instantiate(Bashotenin, targetJutsu.transform.position, targetJutsu.transform.rotation);
				clone.rigidbody.AddForce(clone.transform.forward * 100);
			yield return new WaitForSeconds(1);
		
		
	
		
		
		BashoteninAnim = false;
		Camera.main.SendMessage("Shake",SendMessageOptions.DontRequireReceiver);
		
		
	
	}
	
	
	/// <summary>
	/// Same sequence as BudaJutsu, but on the second timer: the shake and the spawn both come at 1
	/// s, and the spawn uses force 10000.
	/// </summary>
	IEnumerator BudaHandJutsu(){
		attackTimer2 = cooldown2;
		
			cloneAnim = true;
		
	
		yield return new WaitForSeconds(1);
	
		
	Camera.main.SendMessage("Shake",SendMessageOptions.DontRequireReceiver);
				GameObject clone =(GameObject) Instantiate(Bashotenin, targetJutsu.transform.position, targetJutsu.transform.rotation);
				clone.rigidbody.AddForce(clone.transform.forward * 10000);
			yield return new WaitForSeconds(1);
			cloneAnim = false;
	
	}
	
	/// <summary>
	/// The camera shakes at 1.1 s, and EmergeForest spawns at the character at 1.6 s.
	/// </summary>
	IEnumerator EmergeForestJutsu(){
		
			attackTimer2 = cooldown2;
		cloneAnim = true;
			
	yield return new WaitForSeconds(1.1f);
	
	
	Camera.main.SendMessage("Shake",SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.5f);
		EmergeForestanim = false;
	Instantiate(EmergeForest, transform.position, transform.rotation);
		cloneAnim = false;
	}
	
	
	////////////////////
	
	
	
	
	
	public
	void
	atacles(
		)
	
	{
	
	Debug.Log("EStou Na PosiCao Ataque");
	
	}
	
	
	
	
	IEnumerator BudaHand(){
			// A zero-second wait yields for one frame, so the hand spawns about 1 s after the
			// contact.
			yield return new WaitForSeconds(0);
		
		
			yield return new WaitForSeconds(1);

		Camera.main.SendMessage("Shake",SendMessageOptions.DontRequireReceiver);
				GameObject clone =(GameObject) Instantiate(budahand, targetJutsu.transform.position, targetJutsu.transform.rotation);
				clone.rigidbody.AddForce(clone.transform.forward * 10000);
				
				
				
		
		
		
	
	}
	
	
	
	
	//Som do Personagem enquanto anda//
	
	void wSound()
	{
		// Plays only at the run speed of 75, and is not restarted while it is already playing.
		if(moveSpeed ==75 && !Walksound.isPlaying)
			Walksound.Play();
		
	}
	
	
	//pantera//
	
	IEnumerator katongoukamekkyaku(){
	// Shows alvo for 1 s, starts the second cooldown, and shakes the camera at 1.5 s.
	StartCoroutine(Ativaralvo());
	attackTimer2 = cooldown2;
					
		yield return new WaitForSeconds(1.5f);

		Camera.main.SendMessage("Shake",SendMessageOptions.DontRequireReceiver);
				
				
				
			yield return new WaitForSeconds(0.5f);	
		
		
	
	}
	
	
	
	
	//pantera2//
	
	IEnumerator susanooslash2(){
	// Outside Budamodo this returns at once without starting the cooldown.
	if(Budamodo){
	attackTimer2 = cooldown2;
	
	yield return new WaitForSeconds(0.5f);	
	
	
	yield return new WaitForSeconds(1);
	
	yield return new WaitForSeconds(0.5f);
		
		}
	
	
	}
	
	/// <summary>
	/// Keeps the alvo marker visible for one second.
	/// </summary>
	public IEnumerator Ativaralvo(){
	alvoativ = true;
	
	yield return new WaitForSeconds(1);
	
	
	alvoativ = false;
	}
}
