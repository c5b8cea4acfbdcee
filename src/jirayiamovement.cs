/*
 * Controls a playable character: click or touch movement on a ground plane, two cooldown-gated
 * special buttons, melee on enemy contact, pickups, coins and damage. Awake and Start cache
 * animation settings, UI objects and saved coin counts from PlayerPrefs. They also spawn the
 * second button and timer prefabs, then look up SegundoBotaoEspecial(Clone) and
 * TimermagiaMadara(Clone) by name. Update clamps vida, counts down both timers, starts
 * katonendancabelo or gamaken from clicks, plays animations from flags the coroutines hold, and
 * moves toward destinationPosition. MenosVida is the message name the katon, doton and fuuton
 * scripts send to the object tagged Player.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class jirayiamovement : MonoBehaviour
{
    
    /// <summary>
    /// True for 0.7 seconds after MenosVida; while set, Update pushes the object backwards at 50
    /// units per second.
    /// </summary>
    public bool hitado;
    public GameObject meucolisor;

    public GameObject[] target;
    public GameObject cabelo;
    public GameObject cabeloColisor;

    
    public GameObject gamakeneffect;
    public GameObject gamakenn;
    public GameObject targetgamaken;

    public GameObject katonendan;

    public GameObject targetcabelo;
    public GameObject targetkaton1;
    public GameObject targetkaton2;
    public GameObject targetkaton3;
    public GameObject targetkaton4;
    public GameObject targetkaton5;

    public bool gamakenanim;
    public bool katonendananim;

    public GameObject vidabarra;
    /// <summary>
    /// Clamped to 0..3 each Update, so a Pocao pickup's +10 becomes 3 on the next frame; reaching 0
    /// sends Perdeu to Derrota and destroys this object half a second later.
    /// </summary>
    public int vida;

    public GameObject recuperaeffect;
    public GameObject Derrota;

    public AudioSource socosound;
    public AudioSource tomanoDano;
    public AudioSource Walksound;
    public AudioSource soundEspecial;

    public GUIText Displaydinheiro;
    /// <summary>
    /// Loaded from PlayerPrefs key Dinheiro in Awake and saved back on each coin pickup: Coinbronze
    /// adds 1 and Coinouro adds 3, while Coinprata goes to dinheiroSilver.
    /// </summary>
    public int dinheiro;
    public int dinheiroSilver;

	public Transform Enemy;
    public Transform myTransform; // this transform
    public float destinationDistance; // The distance between mTransform and destinationPosition
    public Vector3 destinationPosition; // The position the target is moving to
    /// <summary>
    /// Acts as the movement state: 75 is a fresh move order, 37.5 the slowed rate, and 0 idle with
    /// the ParadoJiraya clip; melee on Enemy contact requires exactly 75.
    /// </summary>
    public float moveSpeed;

    public bool congelado;
    public bool atkanim;
    public bool ataque;
	public bool MenosVelocidade;

    public GameObject projectile;
    /// <summary>
    /// Minimum seconds between Recuperacao heals; nextFire holds the Time.time after which the next
    /// heal is allowed.
    /// </summary>
    public float fireRate = 0.01f;
    private float nextFire;
    public bool meteoro;
	public GameObject Mira;

    public GUITexture BotaoEspecial;
    public GUITexture BotaoEspecial2;
    public GameObject BotaoEspecial2gb;

	public Color cor;
	public float attackTimer;
    public float cooldown = 5.0f;

    public Color cor2;
	public float attackTimer2;
    public float cooldown2 = 5.0f;
	

    public float aa;
    public float aaa;
    public float aaaa;
    public float aaaaa;

	public float TimerM;
	public GUIText timermagia;
    public GUIText timermagiaMadara;
    public GameObject timermagiaMadaragb;

	/// <summary>
	/// While tocandoemGUIs is set, Fire3 and touch input issue no move orders; Update counts tGUI
	/// down and clears the flag at 0, so a button press blocks movement for 0.5 seconds.
	/// </summary>
	public bool tocandoemGUIs;
	public float tGUI = 3;

	public void Awake(){
		// In the legacy Animation system higher layers take priority, so these layer 2 clips play
		// over the layer 1 hit clip and the default layer 0 locomotion clips.
		animation["NeedleJizoJiraya"].layer = 2;
		animation["KatonJiraya"].layer = 2;
        animation["InvocacaoGamaken"].layer = 2;
        animation["Hitado"].layer = 1;
        animation["Hitado"].speed = 2;
		meucolisor = GameObject.FindGameObjectWithTag ("Player");
		animation ["rigAction_005"].wrapMode = WrapMode.Once;
        animation["rigAction_005"].layer = 1;
        animation["rigAction_005"].speed = 1.3f;
		Derrota = GameObject.Find ("Derrota");
		dinheiro = PlayerPrefs.GetInt("Dinheiro");
		dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
	}
	// Use this for initialization
	public void Start () {

        Instantiate(BotaoEspecial2gb, new Vector3(0.9491805f,0.3f, 0), transform.rotation);
        Instantiate(timermagiaMadaragb, new Vector3(0.9191992f, 0.2815399f, 0.9975295f), transform.rotation);

		meucolisor.collider.enabled = true;
		cabelo.active = false;
		myTransform = transform; // cache transform
		destinationPosition = myTransform.position; // set start position

		vidabarra = GameObject.FindGameObjectWithTag("vidabara");

        timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
        // Instantiate names the new object after its prefab with (Clone) appended, which is what
        // these name lookups rely on.
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;

        BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
        BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;

        Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;

        timermagia.active = false;
        timermagiaMadara.active = false;
	}

	// Update is called once per frame
	public void Update () {


        // vida is written to PlayerPrefs key VIDA every frame, before the clamping below.
        PlayerPrefs.SetInt("VIDA", vida);

        
        target = GameObject.FindGameObjectsWithTag("Enemy");

        if (vida > 3)
            vida = 3;

        if (vida < 0)
            vida = 0;

        // With vida held at 0, this branch runs on each frame until the delayed Destroy takes
        // effect, so Perdeu can be sent more than once.
        if (vida == 0)
        {
            Derrota.SendMessage("Perdeu", SendMessageOptions.DontRequireReceiver);
            Destroy(gameObject, 0.5f);
        }
		// Counts the input block down; clamping to exactly 0 lets the equality test clear the
		// flag.
		if (tocandoemGUIs == true) {
			tGUI -= Time.deltaTime;
			if (tGUI < 0)
				tGUI = 0;
			if (tGUI == 0)
				tocandoemGUIs = false;
		}


        // Same pattern for both buttons: at 0 the button takes the inspector colour and its timer
        // text hides. Above 0 the text shows rounded seconds, the button greys to alpha 0.2, and
        // the timer falls by frame time, clamped at exactly 0 so the equality checks match.
        if (attackTimer == 0)
        {
			cor = new Color(aa, aaa, aaaa, aaaaa);
			timermagia.active = false;
			
        }
        
		if(attackTimer >0)	
		{ 
			timermagia.active = true;
			timermagia.text = attackTimer.ToString("0");
			cor = new Color( 0.5F, 0.5F, 0.5F, 0.2f );
			attackTimer -= Time.deltaTime ;
        if (attackTimer < 0)
            attackTimer = 0;
		}
		BotaoEspecial.guiTexture.color = cor;
 
        
        if (attackTimer2 == 0)
        {
            cor2 = new Color(aa, aaa, aaaa, aaaaa);
            timermagiaMadara.active = false;

        }

        if (attackTimer2 > 0)
        {
            timermagiaMadara.active = true;
            timermagiaMadara.text = attackTimer2.ToString("0");
            cor2 = new Color(0.5F, 0.5F, 0.5F, 0.2f);
            attackTimer2 -= Time.deltaTime;
            if(attackTimer2 < 0)
            attackTimer2 = 0;
        }
      BotaoEspecial2.guiTexture.color = cor2;

        

		Displaydinheiro.text = dinheiro.ToString();

		// A click on the button blocks movement for 0.5 seconds even while cooling down; only a
		// zero timer plays the sound and starts katonendancabelo.
		if(Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition)) {

			tocandoemGUIs = true;
			tGUI = 0.5f;

            if (attackTimer == 0)
            {
                soundEspecial.Play();
                StartCoroutine(katonendancabelo());
      
            }
		}
        if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition))
        {
            tocandoemGUIs = true;
            tGUI = 0.5f;

            if (attackTimer2 == 0)
            StartCoroutine(gamaken());
        }


        // The coroutines hold these flags for the whole cast, and zeroing moveSpeed every frame
        // keeps the character still until they clear.
        if (gamakenanim)
        {
            moveSpeed = 0;
            animation.CrossFade("InvocacaoGamaken");
            animation["InvocacaoGamaken"].speed = 2;
        }

		if (hitado)
			transform.Translate (Vector3.back * Time.deltaTime * 50);
        
		if (katonendananim)
		{
			moveSpeed = 0;
            animation.CrossFade("KatonJiraya");
            animation["KatonJiraya"].speed = 1.3f;
		}

       
        // The plane passes through the character's current position facing up, so clicks land at
        // its height. hitdist is 0 until Raycast fills it, so targetPoint starts as the ray's
        // origin and is replaced on a hit.
        Plane playerPlane = new Plane(Vector3.up, myTransform.position);
        float hitdist = 0;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Vector3 targetPoint = ray.GetPoint(hitdist);
        Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position);

		// During ataque the hair scale grows by 10 per second on each axis, e.g. from 1 to 11 in
		// one second, and returns to 1 once cabelo is inactive.
		if (!ataque && cabelo.active == false)
			cabelo.transform.localScale = new Vector3(1 , 1 , 1);
		
		if (ataque)
		{
			cabelo.transform.localScale = cabelo.transform.localScale + Vector3.one * 10 * Time.deltaTime;
            animation.Play("NeedleJizoJiraya");
            animation["NeedleJizoJiraya"].speed = 3;
		}

	

		// Lentidao sets MenosVelocidade for 5 seconds; any positive speed then becomes 37.5, so
		// moveSpeed is not 75 and the Enemy melee branch in OnCollisionEnter does not fire.
		if (MenosVelocidade && moveSpeed > 0) {

			moveSpeed = 37.5f;

		}

        // congelado is set by touching a Gelo object and cleared only by Liberado.
        if (congelado)
        {
			moveSpeed = 0;
        }
		if (moveSpeed == 0) {
			Walksound.Stop();
            animation.CrossFade("ParadoJiraya");
        }
		// Contacts between layers 9 and 10 are switched off below speed 50 and back on by each
		// move order, so the character meets layer 10 only while moving at 75.
		if (moveSpeed < 50)
			Physics.IgnoreLayerCollision (9 , 10, true);

		if (atkanim == true) 
        {
            animation.CrossFade("NeedleJizoJiraya");
            animation["NeedleJizoJiraya"].speed = 3;
		}

		// Animation.Play stops other clips on the same layer, and it is called again on each frame
		// while moving.
		if (moveSpeed > 1) {
            animation.Play("Correndo");
            animation["Correndo"].speed = 3;
			
		}


			// Moves only while more than 3 units away and stops inside 3 units;
			// destinationDistance is measured after the step, so the move test uses the previous
			// frame's distance. At speed 75 and 0.02 s per frame, each step is 1.5 units.
			if(destinationDistance > 3.0f)       
				myTransform.position = Vector3.MoveTowards( myTransform.position , destinationPosition, moveSpeed * Time.deltaTime );
			destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
			if (destinationDistance < 3)
				moveSpeed =0;
		  	
			  
            


		// GetButton is true while held, so holding Fire3 re-aims toward the cursor every frame.
		if ((Input.GetButton("Fire3")) && !tocandoemGUIs){	
			
			moveSpeed=75;

			wSound();

			Physics.IgnoreLayerCollision (9 , 10, false);

			if (playerPlane.Raycast(ray, out hitdist))
			{
				destinationPosition = ray.GetPoint(hitdist);
				// Old targetpoint Code:
				targetPoint = ray.GetPoint (hitdist);
				targetRotation = Quaternion.LookRotation (targetPoint - transform.position);
				myTransform.rotation = targetRotation;


			}
		}

		// Each began touch uses the ray built from Input.mousePosition above. The inner loop runs
		// over every touch once per entry of Input.touches, so with two touches each is checked
		// twice.
		foreach (Touch touch in Input.touches) {
			
			
			
			for(var i = 0;i < Input.touchCount;i ++){
				if (Input.GetTouch(i).phase == TouchPhase.Began && !tocandoemGUIs) {
					
					moveSpeed=75;
					
					wSound();
					
					Physics.IgnoreLayerCollision (9 , 10, false);
					
					if (playerPlane.Raycast(ray, out hitdist))
					{
						destinationPosition = ray.GetPoint(hitdist);
						// Old targetpoint Code:
						targetPoint = ray.GetPoint (hitdist);
						targetRotation = Quaternion.LookRotation (targetPoint - transform.position);
						myTransform.rotation = targetRotation;
					}
				}
			}
		}

		
		}
	
	/// <summary>
	/// Sets ataque after one second, which makes Update grow cabelo and play NeedleJizoJiraya.
	/// </summary>
	public IEnumerator Atacando(){

		yield return new WaitForSeconds(1);
        ataque = true;
	}
	/// <summary>
	/// Matches colliders by object name: Cube starts atacles, which shows cabelo for one second,
	/// and Cube1 only logs.
	/// </summary>
	public void OnTriggerEnter(Collider hit)
	{
		if(hit.name == "Cube")
		{
			Debug.Log("Eu To na Area");
		StartCoroutine(atacles());
		}
		
		if(hit.name == "Cube1")
		{
			Debug.Log("Eu To na Area do 1");
		}
		
		
	}
	/// <summary>
	/// Inside a trigger tagged Barreira with vida below 3, Recuperacao is tried every physics step
	/// but heals at most once per fireRate seconds.
	/// </summary>
	public void OnTriggerStay(Collider addf)
	{
		
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		
		if(addf.gameObject.tag == "Barreira")
		{
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			if(vida < 3)
			{
				Recuperacao();
				Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			}}
	}
	/// <summary>
	/// Returning IEnumerator lets Unity run this handler as a coroutine, so the Enemy branches can
	/// wait a second before ending the attack; checks after a yield run only when it resumes.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision collision)
	{
			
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
                vida += 10;
				Destroy(collision.gameObject);
			}
			
			

            // Melee needs speed 75 and no katonendan cast: it shows cabelo and spawns
            // cabeloColisor at targetcabelo. A second later it hides cabelo and adds 1 to each
            // scale axis, which Update resets to 1 while cabelo is inactive.
            if (collision.gameObject.tag == "Enemy" && katonendananim == false && moveSpeed == 75)
            {

                atkanim = true;
				socosound.Play();
                ataque = true;
                 cabelo.active = true;
                Instantiate(cabeloColisor, targetcabelo.transform.position, targetcabelo.transform.rotation);
                moveSpeed = 75;
                yield return new WaitForSeconds(1);
                atkanim = false;
                ataque = false;
                cabelo.transform.localScale = cabelo.transform.localScale + new Vector3(1, 1, 1);
                cabelo.active = false;

            }


			
			
			if (collision.gameObject.tag == "Enemy2")
			{
                atkanim = true;
				moveSpeed = 0;
				socosound.Play();
                // Reverses the other body's horizontal velocity and drops its vertical part, e.g.
                // (4, 2, -3) becomes (-4, 0, 3).
                collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0, -collision.rigidbody.velocity.z);
                yield return new WaitForSeconds(1);
                atkanim = false;
                ataque = false;
				
			}
			
			if (collision.gameObject.tag == "Enemy3")
			{
                atkanim = true;
                moveSpeed = 0;
				socosound.Play();
                collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0, -collision.rigidbody.velocity.z);
                yield return new WaitForSeconds(1);
                atkanim = false;
                ataque = false;
				
			}

			
			
			if (collision.gameObject.tag == "Gelo")
				congelado = true;
			
			if(collision.gameObject.tag == "Coinbronze")
			{
				dinheiro ++;
				PlayerPrefs.SetInt ("Dinheiro", dinheiro);
				Destroy(collision.gameObject);
			}
			
			if(collision.gameObject.tag == "Coinprata")
			{
				dinheiroSilver ++;
				PlayerPrefs.SetInt ("DinheiroSilver", dinheiroSilver);
				Destroy(collision.gameObject);
			}
			
			if(collision.gameObject.tag == "Coinouro")
			{
				dinheiro +=3;
				PlayerPrefs.SetInt ("Dinheiro", dinheiro);
				Destroy(collision.gameObject);
			}
	
	
	}
	public void Liberado()
	{
        congelado = false;
	}
	public IEnumerator Lentidao()
	{
        MenosVelocidade = true;
        yield return new WaitForSeconds(5);
        MenosVelocidade = false;
	}

   /// <summary>
   /// Spawns projectile at Mira's position with this object's rotation, one second after starting.
   /// </summary>
   public IEnumerator muralhadecristal()
  {

      yield return new WaitForSeconds(1);

      Instantiate(projectile, Mira.transform.position, transform.rotation);

  }

   /// <summary>
   /// Starts the first button's cooldown and holds ataque and meteoro true for one second.
   /// </summary>
   public IEnumerator MeteorosAtivar()
	 {

		 attackTimer = cooldown;

		 ataque = true;

         meteoro = true;

			yield return new WaitForSeconds(1);

         meteoro = false;

         ataque = false;
     
     }
	/// <summary>
	/// Stops movement and blocks move input for 0.5 seconds, the same effect as clicking one of
	/// this class's buttons.
	/// </summary>
	public void TocandoGUIs()
	{
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		moveSpeed = 0;
		tocandoemGUIs = true;
		tGUI = 0.5f;
	}
	 
	/// <summary>
	/// Each hit plays tomanoDano and Hitado and lowers vida by 1. For 0.7 seconds it disables
	/// meucolisor's collider and sets hitado, which pushes the character back.
	/// </summary>
	public IEnumerator MenosVida()
	{
		tomanoDano.Play ();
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
	/// With fireRate 0.01, heals can repeat up to 100 times per second; each also sends
	/// Aumentarvida to vidabarra and spawns recuperaeffect.
	/// </summary>
	public void Recuperacao()
	{
		if (Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
				vida ++;
				this.vidabarra.SendMessage("Aumentarvida", SendMessageOptions.DontRequireReceiver);
				Instantiate(recuperaeffect, transform.position, transform.rotation);
				Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		}
	}
	
	
public IEnumerator atacles()
{
	Debug.Log("EStou Na PosiCao Ataque");
	cabelo.active = true;
	yield return new WaitForSeconds(1);
	cabelo.active = false;
}
	
/// <summary>
/// Starts the first cooldown and freezes the character. After 1.2 s it fires five katonendan
/// clones, one from each targetkaton point 0.2 s apart, with 5000 force along each clone's forward
/// axis; the cast lasts 2.0 s in total.
/// </summary>
public IEnumerator katonendancabelo()
{
	moveSpeed = 0;
	attackTimer = cooldown;
	katonendananim = true;
	yield return new WaitForSeconds(1.2f);

    GameObject clone1 = Instantiate(katonendan, targetkaton1.transform.position, targetkaton1.transform.rotation) as GameObject;
    clone1.rigidbody.AddForce(clone1.transform.forward * 5000);
    yield return new WaitForSeconds(0.2f);

    GameObject clone2 = Instantiate(katonendan, targetkaton2.transform.position, targetkaton2.transform.rotation) as GameObject;
    clone2.rigidbody.AddForce(clone2.transform.forward * 5000);
    yield return new WaitForSeconds(0.2f);

    GameObject clone3 = Instantiate(katonendan, targetkaton3.transform.position, targetkaton3.transform.rotation) as GameObject;
    clone3.rigidbody.AddForce(clone3.transform.forward * 5000);
    yield return new WaitForSeconds(0.2f);

    GameObject clone4 = Instantiate(katonendan, targetkaton4.transform.position, targetkaton4.transform.rotation) as GameObject;
    clone4.rigidbody.AddForce(clone4.transform.forward * 5000);
    yield return new WaitForSeconds(0.2f);

    GameObject clone5 = Instantiate(katonendan, targetkaton5.transform.position, targetkaton5.transform.rotation) as GameObject;
    clone5.rigidbody.AddForce(clone5.transform.forward * 5000);

	katonendananim = false;
}


public IEnumerator cabeloEffect()
{

yield return new WaitForSeconds(0.5f);
}
	
	/// <summary>
	/// Starts the walk loop only at speed 75 and when it is not already playing, so repeated orders
	/// do not restart it; Update stops it at speed 0.
	/// </summary>
	public void wSound()
	{
		if (moveSpeed == 75 && !Walksound.isPlaying)
			Walksound.Play ();
		
	}

    /// <summary>
    /// Starts the second cooldown and holds gamakenanim for 2.7 s: gamakeneffect appears at
    /// targetcabelo after 1.4 s, then gamakenn at targetgamaken 0.3 s later, followed by one more
    /// second.
    /// </summary>
    public IEnumerator gamaken()
    {
        attackTimer2 = cooldown2;
		gamakenanim = true;
        yield return new WaitForSeconds(1.4f);
		
		Instantiate(gamakeneffect, targetcabelo.transform.position, targetcabelo.transform.rotation);
        yield return new WaitForSeconds(0.3f);

		Instantiate(gamakenn, targetgamaken.transform.position, targetgamaken.transform.rotation);
        yield return new WaitForSeconds(1f);

		gamakenanim = false;
        
    }

}
