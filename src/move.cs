/*
 * Controls the player: each frame it clamps vida to 3, reports defeat at 0, runs the special
 * button's cooldown, picks an animation from moveSpeed and the attack flags, and walks toward a
 * point picked by click, Fire3 or touch on a flat plane at the player's height. A special-button
 * press, like TocandoGUIs, blocks moving until tGUI runs out. Collisions give a one-second attack
 * pose, knockback, freezing or coins saved under the PlayerPrefs key Dinheiro, and a Barreira
 * trigger heals through the rate-limited Recuperacao.
 */
using UnityEngine;
using System.Collections;


public class move : MonoBehaviour {
	public GameObject vidabarra;
	public int vida;
	public GameObject recuperaeffect;
	public GameObject Derrota;
	public AudioSource socosound;
	public GUIText Displaydinheiro;
	public int dinheiro;
	public Transform Enemy;
    public Transform myTransform;
    public  float destinationDistance = 0;
    public Vector3 destinationPosition;
    public float moveSpeed;
	public bool congelado;
	public Transform ATK;
	public bool atkanim;
	public bool ataque;
	public bool MenosVelocidade;
	public GameObject projectile ;
	public float fireRate = 0.01f;
	private float nextFire;
	public bool meteoro;
	public GameObject Mira;
	public GUITexture BotaoEspecial;
	public Color cor;
	public float attackTimer;
	public float cooldown = 5f;
	/// <summary>
	/// Color components of the special button while no cooldown runs.
	/// </summary>
	public float aa,aaa,aaaa,aaaaa;
	public float TimerM;
	public GUIText timermagia;
	public bool tocandoemGUIs;
	public float tGUI =3;
	
	
	void  Awake ()
	{

		Derrota = GameObject.Find("Derrota");
		// Needs timermagia and ATK set in the Inspector; Start then replaces timermagia with the
		// GUIText tagged timermagia.
		timermagia.active = false;
		dinheiro = PlayerPrefs.GetInt("Dinheiro");
        ATK.active = false;
		
	}
        void Start ()
        {
            myTransform = transform;
            destinationPosition = myTransform.position;
		vidabarra = GameObject.FindGameObjectWithTag("vidabara");
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
		BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		

	}
	
	
	void  Update (){



    	if (vida > 3){
			vida = 3;
		}
        // Only exactly 0 triggers defeat; Perdeu repeats every frame during the 0.5 s before
        // destruction.
        if (vida == 0){
			Derrota.SendMessage("Perdeu",SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject,0.5f);
		}
		// tGUI counts down from 3 at the first GUI touch, and from 0.5 at each later one.
		if (tocandoemGUIs == true){
			tGUI = tGUI - Time.deltaTime;
				if (tGUI < 0){
					tGUI = 0;
		}
				if (tGUI == 0){
					tocandoemGUIs = false;
		}
		}


		// Works because the countdown below clamps at 0; the label rounds, so 4.6 shows 5.
		if (attackTimer == 0){
			cor = new Color (aa,aaa,aaaa, aaaaa);
			timermagia.active = false;
		}
		if (attackTimer > 0){
			timermagia.active = true;
			timermagia.text = attackTimer.ToString("0");
			cor = new Color(0.5f, 0.5f, 0.5f, 0.2f);
			attackTimer -= Time.deltaTime;	
			if (attackTimer < 0){
			attackTimer = 0;
		}
		}
		BotaoEspecial.guiTexture.color = cor;

		Displaydinheiro.text = dinheiro.ToString();
		if (Input.GetMouseButtonDown(0))
		{
			//IF MouseClicked ON GUI
			if(BotaoEspecial.HitTest(Input.mousePosition))
			{
				tocandoemGUIs = true;
				tGUI = 0.5f;
			 if (attackTimer == 0){
				StartCoroutine(MeteorosAtivar());
			StartCoroutine(muralhadecristal());
						}
                }
            }
       
        // A hit gives a ground point at the player's height under the cursor; hitdist 0 makes the
        // first moveDirection the ray origin.
        Plane playerPlane = new Plane(Vector3.up, myTransform.position);
        float hitdist = 0.0f;
		RaycastHit hit;
		hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		Vector3 moveDirection =  ray.GetPoint(hitdist) ;
		Quaternion moveRotation = Quaternion.LookRotation(moveDirection - transform.position);
		

			       
		if (ataque == true){
			animation.Play("rigAction_000");
			}
		// Applied every frame, so a click's 150 becomes 75 before the next step, and 0 stays 0.
		if (MenosVelocidade == true && moveSpeed > 0){
			moveSpeed = 75;
		}
		// Overrides every speed each frame until Liberado clears it; clicks still turn the player.
		if (congelado == true){
		
	    moveSpeed = 0;
		}

		if (moveSpeed == 0){
			
			animation.CrossFade("rigAction");
		}
		// Layer 9 ignores collisions with itself at 49 or less; a click or touch turns them back
		// on.
		if (moveSpeed <= 49)
		{
			Physics.IgnoreLayerCollision(9,9,true);
		}
		
		if (atkanim == true){
			animation.CrossFade("rigAction_006");
		}
		
		
		if (moveSpeed > 50){
			animation.Play("rigAction_008");
			animation["rigAction_008"].speed = 3;
		}

        // Uses last frame's distance; within 3 units speed drops to 0, so Start's destination, the
        // own position, stops the player at once.
        if (destinationDistance > 3f)
            myTransform.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);
        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
        if (destinationDistance < 3)
        {
            moveSpeed = 0;
        }
        // Held, it re-aims every frame; if the ray misses the plane, only speed changes.
        if (Input.GetButton("Fire3") && !tocandoemGUIs)
        
        {

            moveSpeed = 150;
			Physics.IgnoreLayerCollision(9,9,false);
            if (playerPlane.Raycast(ray, out hitdist))
            {
                destinationPosition = ray.GetPoint(hitdist);
      
				
                moveDirection = ray.GetPoint(hitdist);
                moveRotation = Quaternion.LookRotation(moveDirection - transform.position);
                
                myTransform.rotation = moveRotation;
            }
        }
	{
		foreach (Touch touch in Input.touches)	
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began && !tocandoemGUIs){
				
					moveSpeed = 150;
					Physics.IgnoreLayerCollision(9,9,false);
					if (playerPlane.Raycast(ray, out hitdist))
					{
						destinationPosition = ray.GetPoint(hitdist);
						moveDirection = ray.GetPoint(hitdist);
						moveRotation = Quaternion.LookRotation(moveDirection - transform.position);
						myTransform.rotation = moveRotation;
					}
				}
			}
		}
	}




	}
	
	IEnumerator Atacando(){
		
		
	
		yield return new WaitForSeconds(1);
		ataque = true;
    }

	/// <summary>
	/// Runs every physics step inside a Barreira trigger; healing is rate-limited by Recuperacao.
	/// </summary>
	void  OnTriggerStay( Collider addf   ){
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		if ((addf.gameObject.tag == "Barreira")){
            Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");

			if (vida < 3){
					Recuperacao();
                    Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
				}
            }
        }
	

	
	/// <summary>
	/// Unity runs this as a coroutine, so the one-second attack pose ends after the wait; coin and
	/// ice branches have no wait.
	/// </summary>
	IEnumerator  OnCollisionEnter ( Collision collision   ){
		if ((collision.gameObject.tag == "Enemy")){
			
			atkanim = true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			Destroy(collision.gameObject,1);
			
			
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			ATK.active = false;

			
		
		}
		if ((collision.gameObject.tag == "Enemy2")){
			
			atkanim = true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			// Reverses horizontal velocity and drops the vertical: (2, -1, 5) becomes (-2, 0, -5).
			collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0,  -collision.rigidbody.velocity.z);

			
			
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			ATK.active = false;
		
			
		}
		if ((collision.gameObject.tag == "Enemy3")){
			
			atkanim = true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			collision.rigidbody.velocity = new Vector3(-collision.rigidbody.velocity.x, 0,  -collision.rigidbody.velocity.z);

			
			
			yield return new WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			ATK.active = false;
		
		
		}
		if ((collision.gameObject.tag == "Gelo")){
			
			
		congelado = true;
	
	}
	if ((collision.gameObject.tag == "Coinbronze")){
		
		// Bronze, prata and ouro add 1, 2 and 3; the total is saved at once and shown next Update.
		dinheiro = dinheiro + 1;
		PlayerPrefs.SetInt("Dinheiro",dinheiro);

		Destroy(collision.gameObject);
	}
	if ((collision.gameObject.tag == "Coinprata")){
		
		dinheiro = dinheiro + 2;
		PlayerPrefs.SetInt("Dinheiro",dinheiro);
		Destroy(collision.gameObject);
	}
	if ((collision.gameObject.tag == "Coinouro")){
		
		dinheiro = dinheiro + 3;
		PlayerPrefs.SetInt("Dinheiro",dinheiro);
		Destroy(collision.gameObject);
	}

	
	
	}
	
	void  Liberado (){
		
		
		congelado = false;
		
		
		
	}
	
	IEnumerator Lentidao (){
		
		// Slowdown lasts 5 seconds; while it is on, Update slows a run to 75 every frame.
		MenosVelocidade = true;
		yield return new WaitForSeconds(5);
		MenosVelocidade = false;
	}
	
	/// <summary>
	/// After 1 s, spawns projectile at Mira with the player's rotation at that moment.
	/// </summary>
	IEnumerator muralhadecristal ()    {
		
		yield return new WaitForSeconds(1);
        Instantiate(projectile   , Mira.transform.position   , transform.rotation   );


        
	}

	/// <summary>
	/// ataque and meteoro stay true for 1 s; Update plays rigAction_000 while ataque holds.
	/// </summary>
	IEnumerator MeteorosAtivar (){
		attackTimer = cooldown;
		ataque = true;
		meteoro = true;

      
		yield return new WaitForSeconds(1);
		meteoro = false;
		ataque = false;
		
	}
    /// <summary>
    /// pause sends this on its button presses; it stops the player and blocks moving for 0.5 s.
    /// </summary>
    void TocandoGUIs()
    {
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		moveSpeed = 0;
		tocandoemGUIs = true;
		tGUI = 0.5f;
	}
    /// <summary>
    /// Update reports defeat once this brings vida to 0.
    /// </summary>
    void  MenosVida (){
		this.vida--;
		this.vidabarra.SendMessage("Dimunuirvida",SendMessageOptions.DontRequireReceiver);
		
	}
    /// <summary>
    /// OnTriggerStay calls it only below 3; fireRate 0.01 allows at most one heal per 0.01 s.
    /// </summary>
    void Recuperacao()
    {
        if (Time.time > nextFire)
        {
          nextFire = Time.time + fireRate;
			this.vida++;
			this.vidabarra.SendMessage("Aumentarvida",SendMessageOptions.DontRequireReceiver);
            Instantiate(recuperaeffect, transform.position, transform.rotation);
            Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
        }
	}
    void  Main (){}
	}
