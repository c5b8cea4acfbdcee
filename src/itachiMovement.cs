/*
 * Unity controller for a click- or tap-to-move character that also tracks health, money and
 * ability cooldowns. Awake sets animation layers and loads saved money, Start caches scene GUI
 * objects, and Update uses both every frame: it clamps health, counts down timers, picks speed and
 * animation, then moves toward a point picked on a horizontal plane. Collision and trigger
 * handlers, plus coroutines started here or elsewhere, only flip flags such as ataque, atkanim,
 * invisivel, congelado and hitado, or start attackTimer. Update reads those flags on later frames,
 * so most timed effects take hold one frame after they are set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class itachiMovement : MonoBehaviour 
{
	/// <summary>
	/// While true, Update pushes the character backward at 50 units per second; MenosVida holds it
	/// true for 0.7 s.
	/// </summary>
	public bool hitado;
	public GameObject meucolisor;
	
	/// <summary>
	/// Refilled every frame with all objects tagged Enemy; the local Vector3 named target in Update
	/// hides this field there.
	/// </summary>
	public GameObject[] target;
	public GameObject linespeedM;
	public GameObject slashColisor;
	public GameObject slashColisor1;
	public GameObject rasenganColisor;
	public GameObject odamaColisor;
	public GameObject targetrasengan;
	public bool odama;
	public bool odamaanim;
	public GameObject vidabarra;
	/// <summary>
	/// Kept between 0 and 3 by Update, so a potion's +10 at vida 2 becomes 3 on the next frame.
	/// </summary>
	public int vida;
	public GameObject recuperaeffect;
	public GameObject Derrota;
	public AudioSource socosound;
	public AudioSource tomanoDano;
	public AudioSource Walksound;
	public AudioSource soundEspecial;
	public GUIText Displaydinheiro;
	public int dinheiro,dinheiroSilver,dinheiroSoul;
	//Cardinais
	public Transform Enemy;
	public Transform myTransform;
	public float destinationDistance;
	public Vector3 destinationPosition;
	public float moveSpeed;
	public bool congelado;
	public Transform ATK;
	public bool atkanim;
	public bool ataque,MenosVelocidade;
	public GameObject projectile;
	/// <summary>
	/// Minimum seconds between heals in Recuperacao; at 0.01 a barrier can heal on almost every
	/// physics step until vida reaches 3.
	/// </summary>
	public float fireRate=0.01f;
	private float nextFire;	
	public bool meteoro;
	public GameObject Mira;
	public GUITexture BotaoEspecial;
	public Color cor;
	/// <summary>
	/// attackTimer is the special cooldown left in seconds, and exactly 0 means ready; aa through
	/// aaaaa are the RGBA parts of the button colour shown when ready.
	/// </summary>
	public float attackTimer, cooldown = 5f,aa,aaa,aaaa,aaaaa;
	public float TimerM;
	public GUIText timermagia;
	public bool tocandoemGUIs;
	/// <summary>
	/// Seconds that input stays treated as a GUI touch; starting at 3 blocks move input for about
	/// the first three seconds.
	/// </summary>
	public float tGUI=3;
	public GameObject JfEffect;
	public GameObject corvoffect,corvoswaken,hiraishieffect;
	public bool hirai;
	public int h;
	/// <summary>
	/// JFFF allows dash movement, jf follows it while jfTimer runs, and JFativar is the 0.1 s
	/// window from JF in which holding Fire3 spawns slash colliders.
	/// </summary>
	public bool jf,JFativar,JFFF;
	public float jfTimer,jfcooldown=5;
	public bool awakening,corvoawakening;
	public GameObject Genjutsu;
	public GameObject minat1;
	public GameObject minat2;
	public GameObject minat3;
	public GameObject minat4;
	public GameObject minat5;
	public GameObject minat6;
	public bool invisivel;
	public GameObject alvo;
	public bool alvoativ;
	public bool Cancelado;
	
	//Inicio
	void Awake(){
		// In the legacy Animation system higher layers take priority, so attack and special clips
		// on layer 2 play over the hit clip on 1 and running on 0.
		animation["itachiattackstop"].layer = 2;
		animation["GenjutsuBlackFlamesAtivar"].layer = 2;
		animation["Hitado"].layer = 1;
		animation["Hitado"].speed = 2;
		meucolisor = GameObject.FindGameObjectWithTag("Player");
		
		Derrota= GameObject.Find("Derrota"); 
		// GetInt returns 0 for a missing key, so a fresh save starts with no money.
		dinheiro = PlayerPrefs.GetInt("Dinheiro");
		dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
		dinheiroSoul = PlayerPrefs.GetInt("DinheiroSoul");
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		ATK.active = false;
		
	}
	void Start () 
	{
		meucolisor.collider.enabled = true;
		linespeedM.active = false;
		alvo.active = false;
		myTransform = transform;
		// Starting the destination at the current position gives distance 0, so nothing moves
		// until input arrives.
		destinationPosition = myTransform.position;
		vidabarra  =  GameObject.FindGameObjectWithTag("vidabara");
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
		BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		Displaydinheiro = GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		timermagia.active = false;
	}
	
	void Update () 
	{
		
		// Health is saved under the key VIDA every frame, before clamping, so the stored value can
		// lag one frame behind.
		PlayerPrefs.SetInt("VIDA",vida);
		this.target = GameObject.FindGameObjectsWithTag("Enemy");
		
		
		if(vida >3) vida = 3;
		if(vida <0) vida = 0;
		if(vida ==0) 
			
		{ 
			// vida stays 0 until the object is destroyed, so Perdeu is sent again on each frame of
			// the 0.5 s delay.
			Derrota.SendMessage("Perdeu",SendMessageOptions.DontRequireReceiver);
			Destroy (this.gameObject,0.5f);
		}
		
		// tGUI counts down to exactly 0, and only then is the flag cleared; a 0.5 s press lasts
		// about 30 frames at 60 fps.
		if(tGUI ==0) tocandoemGUIs = false;
		if(tGUI>0)
		{
			tocandoemGUIs = true;
			tGUI -=Time.deltaTime;
			if (tGUI <0) tGUI =0;
		}
		
		#region BOOL's

		if(alvoativ) alvo.active = true;
		if (!alvoativ) alvo.active = false;
		
		// The player collider stays off for the whole of Awaken's corvoawakening window.
		if(corvoawakening) meucolisor.collider.enabled = false;
		if(!corvoawakening) meucolisor.collider.enabled = true;

		if(invisivel) 
		{
			minat1.active=false;
			minat2.active=false;
			minat3.active=false;
			minat4.active=false;
			minat5.active=false;
			minat6.active=false;
			
		}
		if(! invisivel)
		{
			minat1.active=true;
			minat2.active=true;
			minat3.active=true;
			minat4.active=true;
			minat5.active=true;
			minat6.active=true;
		}
		
		// Distances under 3 count as arrived and become 0.
		if( destinationDistance >= 3) {}else {destinationDistance = 0;}
		
		#endregion
		
		if(JFFF == false) jf = false;
		
		// jfTimer only counts down while JFFF is true; once it goes below 0 the dash ends and the
		// speed line is hidden.
		if(jfTimer >0 && JFFF == true) 
		{
			jfTimer -= Time.deltaTime;
			jf = true;
			linespeedM.active = true;
		}
		if(jfTimer < 0) 
		{
			jfTimer =0;
			jf = false;
			JFFF = false;
			linespeedM.active = false;
		}
		
		
		// The button is greyed and the remaining seconds shown while cooling down; "0" rounds, so
		// 4.6 displays as 5.
		if (attackTimer == 0)
		{cor = new Color(aa,aaa,aaaa,aaaaa);
			timermagia.active = false;}
		if (attackTimer > 0)
		{
			timermagia.active = true;
			timermagia.text = attackTimer.ToString("0");
			cor = new Color(0.5f,0.5f,0.5f,0.2f);
			attackTimer -= Time.deltaTime;
			if(attackTimer <= 0) attackTimer = 0;
		}
		BotaoEspecial.guiTexture.color  = cor;
		Displaydinheiro.text = dinheiro.ToString();
		
		// A click on the special button marks a GUI touch for 0.5 s, so the same click does not
		// also set a move target below.
		if(!Cancelado)
		if(Input.GetMouseButtonDown(0)&&BotaoEspecial.HitTest(Input.mousePosition))
		{
			tocandoemGUIs = true;
			tGUI = 0.5f;
			if(attackTimer ==0)
			{
				soundEspecial.Play();
				BlackFlames blackflamescontador;
				// The cast assumes a BlackFlames component on this same object.
				blackflamescontador = (BlackFlames) this.gameObject.GetComponent(typeof(BlackFlames));
				blackflamescontador.blackflamescontadorAdd();
				animation.CrossFade("GenjutsuBlackFlamesAtivar");
				animation["GenjutsuBlackFlamesAtivar"].speed = 3;
				StartCoroutine(Awaken());
			}
			
		}
		
		if(hitado == true) transform.Translate(Vector3.back * Time.deltaTime *50);
		
		if(odamaanim ==true) animation.CrossFade("OdamaRasengan");
		
		// A horizontal plane through the character keeps picked destinations at its current
		// height.
		var forwardPlane = new Plane(Vector3.up, myTransform.position);
		float dist= 0;
		
		Ray ray;
		Vector3 target;
		Quaternion qto;
		
		
		ray= Camera.main.ScreenPointToRay (Input.mousePosition);
		// With dist 0 this is only the ray origin; the move branches recompute target after a
		// successful Raycast.
		target =ray.GetPoint(dist);
		qto = Quaternion.LookRotation (target-transform.position);
		

		
		if(ataque==true) 
		{
			animation.Play("itachiattackstop");
			animation["itachiattackstop"].speed = 1;
			
			// The later assignments override this one, so slow sets 37.5 and freeze sets 0 even
			// during an attack.
			moveSpeed =150;
			

		}
		
		// Slow only applies while moving, and freezing is checked last, so it always ends at 0.
		if(MenosVelocidade== true && moveSpeed > 0){moveSpeed =37.5f;}
		if(congelado ==true){moveSpeed=0;}
			
		if (moveSpeed ==0) 
		{
			Walksound.Stop();
			animation.CrossFade("Parado");
		}
		// Below speed 50 collisions between layers 9 and 10 are turned off; each move input turns
		// them back on.
		if(moveSpeed<50) Physics.IgnoreLayerCollision(9,10,true);
		
		if(atkanim==true){animation.CrossFade("itachiattackstop");}
		
		if (moveSpeed >1)
		{
			animation.Play("Correndo");
			animation["Correndo"].speed = 3;
		}
		
		
		if(awakening == false)
		{
			// This uses destinationDistance from the previous frame, so it stops once it is within
			// 3 units of the target.
			if( destinationDistance > 3) myTransform.position = Vector3.MoveTowards(myTransform.position,destinationPosition,moveSpeed*Time.deltaTime);
		
			destinationDistance = Vector3.Distance(destinationPosition,myTransform.position);
		
			// On arrival speed drops to 0, and the next frame's Update plays Parado and stops the
			// walk sound.
			if( destinationDistance >= 3) {}
			else
			{
				
				moveSpeed = 0;
				minat1.active=true;
				minat2.active=true;
				minat3.active=true;
				minat4.active=true;
				minat5.active=true;
				minat6.active=true;
			}
		}
		
		
		#region Movimentacao
		
		
		
		// Normal mode retargets every frame while Fire3 is held; the awakening branch below needs
		// a fresh press and spawns a hiraishi effect each time.
		if(awakening == false)
			if(Input.GetButton("Fire3") && !tocandoemGUIs == true && JFFF == false) 
		{
			
			
			moveSpeed = 75;
			wSound();
			
			Physics.IgnoreLayerCollision(9,10,false);
			
			if(forwardPlane.Raycast (ray,out dist))
			{
				destinationPosition = ray.GetPoint (dist);
				
				 target =ray.GetPoint(dist);
				 qto = Quaternion.LookRotation (target-transform.position);
				
				myTransform.rotation = qto;
				
			}
			//Considerar a posicao atual, dentro do raycast, olhando para a ultima posicao
		}
		
		
		// Movement toward destinationPosition runs only when awakening is false, so this branch
		// sets the target and facing without moving there.
		if(awakening == true)
			if(Input.GetButtonDown("Fire3")&& !tocandoemGUIs == true && JFFF == false)  
		{
			Instantiate(hiraishieffect, transform.position, targetrasengan.transform.rotation);
			moveSpeed = 75;

			h=1;
			wSound();
			
			Physics.IgnoreLayerCollision(9,10,false);
			
			if(forwardPlane.Raycast (ray,out dist))
			{
				destinationPosition = ray.GetPoint (dist);
				
				 target =ray.GetPoint(dist);
				 qto = Quaternion.LookRotation (target-transform.position);
				
				myTransform.rotation = qto;
				
			}
			//Considerar a posicao atual, dentro do raycast, olhando para a ultima posicao
		}
	
		if(Input.GetButton("Fire3") && !tocandoemGUIs == true && JFativar ==true) Instantiate (slashColisor1,targetrasengan.transform.position, targetrasengan.transform.rotation);
			
		// Dash moves at 300, four times walking speed; wSound only plays at exactly 75, so dashing
		// is silent.
		if(Input.GetButton("Fire3") && !tocandoemGUIs == true && JFFF ==true) 
		{
			
			
			moveSpeed = 300;
			wSound();
			
			Physics.IgnoreLayerCollision(9,10,false);
			
			if(forwardPlane.Raycast (ray,out dist))
			{
				destinationPosition = ray.GetPoint (dist);
				
				 target =ray.GetPoint(dist);
				 qto = Quaternion.LookRotation (target-transform.position);
				
				myTransform.rotation = qto;
				
			}
			//Considerar a posicao atual, dentro do raycast, olhando para a ultima posicao
		}
		
		
		// The inner loop visits every touch for each touch, so with two touches each Began touch
		// is handled twice; the destination comes from the ray built from Input.mousePosition
		// above.
		foreach (Touch toey in Input.touches) 
		{
			for (var i= 0; i<Input.touchCount ; i +=1 )
			{
				
				if(Input.GetTouch(i).phase == TouchPhase.Began && !tocandoemGUIs == true)
				{
					
					moveSpeed = 75;
					wSound();
					
					Physics.IgnoreLayerCollision(9,10,false);
					
					if(forwardPlane.Raycast (ray,out dist))
					{
						destinationPosition = ray.GetPoint (dist);
						
						 target =ray.GetPoint(dist);
						 qto = Quaternion.LookRotation (target-transform.position);
						
						myTransform.rotation = qto;
						
					}
					//Considerar a posicao atual, dentro do raycast, olhando para a ultima posicao
				}
			}
		}
		#endregion
		
		
	}
	/// <summary>
	/// Sets ataque after one second.
	/// </summary>
	IEnumerator  Atacando()
	{
		yield return new WaitForSeconds(1);
		ataque=true;
	}
	void OnTriggerEnter(Collider hit)
	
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
	/// Standing in a Barreira trigger heals while vida is below 3, paced by Recuperacao.
	/// </summary>
	void OnTriggerStay(Collider addf)
	{
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		
		if (addf.gameObject.tag == "Barreira"){
			
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
			if(vida < 3)
			{
				Recuperacao();
				Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
				
				}
		}

		
	}
	/// <summary>
	/// As a coroutine, the yields inside the enemy branches delay everything after them by up to
	/// 1.2 s.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision collision) 
	{
		if(collision.collider.name == "Heart")
		{
			vida +=1;
			Destroy(collision.gameObject);
	
		}
		if(collision.collider.name == "Heart(Clone)")
		{
			vida +=1;
			Destroy(collision.gameObject);
	
		}
		if (collision.collider.name =="Pocao(Clone)")
		{
			vida +=10;
			Destroy(collision.gameObject);

	
		}
		if (collision.gameObject.tag =="Enemy"){
		// Only contact while walking at exactly 75 starts this attack; dashing at 300 or standing
		// still does not.
		if(odamaanim == false && moveSpeed == 75)
		{
			atkanim=true;
			invisivel= true;
			socosound.Play();
			ataque=true;
			corvoef();
			Instantiate(corvoffect,transform.position,transform.rotation);
			Instantiate (slashColisor,targetrasengan.transform.position, targetrasengan.transform.rotation);
			
			yield return new WaitForSeconds(0.2f);
			ATK.active  = true;
			yield return new WaitForSeconds(1);
			atkanim=false;
			ataque=false;
			invisivel= false;
			yield return new WaitForSeconds(0);
			ATK.active = false;
			
			linespeedM.active = false;
			}
	

		}
		
		if (collision.gameObject.tag =="Enemy2"){
			atkanim=true;
			ATK.active  = true;
			moveSpeed =0;
			socosound.Play();
			// Mirrors the enemy's horizontal velocity and clears its vertical part: (3, 2, -4)
			// becomes (-3, 0, 4).
			collision.rigidbody.velocity = new Vector3 (-collision.rigidbody.velocity.x,0,-collision.rigidbody.velocity.z);
			yield return new WaitForSeconds(1);
			atkanim=false;
			ataque=false;
			ATK.active = false;
		}
		if (collision.gameObject.tag =="Enemy3"){
			atkanim=true;
			ATK.active  = true;
			moveSpeed =0;
			socosound.Play();
			collision.rigidbody.velocity = new Vector3 (-collision.rigidbody.velocity.x,0,-collision.rigidbody.velocity.z);
			yield return new WaitForSeconds(1);
			atkanim=false;
			ataque=false;
			ATK.active = false;
		}
		// The freeze lasts until Liberado is called.
		if (collision.gameObject.tag =="Gelo")
		{
		congelado = true;
			
		}
		if (collision.gameObject.tag =="Coinbronze")
		{
			dinheiroSoul +=1;
			PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
			Destroy(collision.gameObject);
		}
		if (collision.gameObject.tag =="Coinprata")
		{
			dinheiroSilver +=1;
			PlayerPrefs.SetInt("DinheiroSilver",dinheiroSilver);
			Destroy(collision.gameObject);
		}
		if (collision.gameObject.tag =="Coinouro")
		{
			// A gold coin adds 2; each coin type is saved to PlayerPrefs right away.
			dinheiro +=2;
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
			Destroy(collision.gameObject);
		}

		
	}
	public void Liberado ()
	{congelado = false;}
	
	/// <summary>
	/// Halves walking speed, from 75 to 37.5, for five seconds.
	/// </summary>
	IEnumerator  Lentidao ()
	{
		MenosVelocidade = true;
		yield return new WaitForSeconds(5);
		MenosVelocidade = false;
	}
	
	/// <summary>
	/// Fires the projectile from Mira one second after starting.
	/// </summary>
	IEnumerator muralhadecristal ()
	{
		yield return new WaitForSeconds(1);
		Instantiate(projectile,Mira.transform.position, transform.rotation);
	}
	
	/// <summary>
	/// Starts the cooldown and raises ataque and meteoro for one second.
	/// </summary>
	IEnumerator MeteorosAtivar ()
	{
		attackTimer =cooldown;
		
		ataque = true;
		meteoro = true;
		
		yield return new WaitForSeconds(1);
		
		meteoro = false;
		ataque = false;
		
	}
	/// <summary>
	/// Lets other GUI elements block move input for 0.5 s.
	/// </summary>
	public void TocandoGUIs()
	{
		tocandoemGUIs = true;
		tGUI = 0.5f;
		Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
	}
	
	/// <summary>
	/// Turns the player collider off for 0.7 s, giving brief invulnerability along with the hitado
	/// knockback.
	/// </summary>
	IEnumerator MenosVida ()
	{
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
	public void Recuperacao()
	{
		// Heals at most once per fireRate seconds; clamping to 3 happens in Update.
		if (Time.time > nextFire) 
		{
			nextFire = Time.time + fireRate;
			vida++;
			vidabarra.SendMessage("Aumentarvida",SendMessageOptions.DontRequireReceiver);
			Instantiate (recuperaeffect,transform.position, transform.rotation);
			Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");

		}
	}
	IEnumerator atacles(){
		Debug.Log ("EStou Na PosiCao Ataque");
	yield return new WaitForSeconds(1);
			
	}
	
	/// <summary>
	/// Timeline: odama is raised at 0.7 s, the collider spawns and speed drops to 0 at 1.5 s, and
	/// the flags and this object's collider reset at 2.0 s.
	/// </summary>
	IEnumerator Odamarasengan()
	{
		attackTimer =cooldown;
		collider.enabled = false;
		odamaanim = true;
	
		
		yield return new WaitForSeconds(0.7f);
		odama =true;
		yield return new WaitForSeconds(0.8f);
		Instantiate (odamaColisor, targetrasengan.transform.position, targetrasengan.transform.rotation);
		moveSpeed = 0;
		
		yield return new WaitForSeconds(0.5f);
			
		odama =false;
		odamaanim = false;
		collider.enabled = true;
	}
	IEnumerator rasenganEffect()
	{
	
	
		yield return new WaitForSeconds(0.5f);
	
	}
	
 
	
	public void wSound(){if (moveSpeed == 75 && !Walksound.isPlaying)Walksound.Play();}
	
	/// <summary>
	/// Spawns the effect, opens JFativar from 0.2 s to 0.3 s, then starts the dash timer at
	/// jfcooldown.
	/// </summary>
	IEnumerator JF()
	{
		Instantiate(JfEffect, transform.position,targetrasengan.transform.rotation);
		yield return new WaitForSeconds(0.2f);
		
		JFativar = true;
		Debug.Log("JF");
		yield return new WaitForSeconds(0.1f);
		JFativar = false;
		
		jfTimer = jfcooldown;
	}
	
	/// <summary>
	/// The collider stays disabled for 16 s in total; Genjutsu spawns at height 50 above the
	/// character's x and z.
	/// </summary>
	IEnumerator Awaken()
	{
		attackTimer =cooldown;
		corvoawakening = true;
		
		yield return new WaitForSeconds(1f);
		
		
		Instantiate(Genjutsu,new Vector3(transform.position.x,50,transform.position.z), transform.rotation);
		Instantiate (corvoswaken,transform.position,targetrasengan.transform.rotation);
		yield return new WaitForSeconds(15);
		corvoawakening = false; 
	}
	/// <summary>
	/// Raises hirai for 0.5 s and sets h back to 0.
	/// </summary>
	IEnumerator HiraiEffect()
	{
		hirai = true;
		Instantiate (hiraishieffect,transform.position,targetrasengan.transform.rotation);
		h =0;
		yield return new WaitForSeconds(0.5f);
		
		
		hirai = false; 
	}
	public void invision(){invisivel = true;}
	public void invisioff(){invisivel = false;}
	public void corvoef() {}
	
	/// <summary>
	/// Update shows alvo while alvoativ is true, here for one second.
	/// </summary>
	public IEnumerator Ativaralvo()
	{
		alvoativ = true;
		yield return new WaitForSeconds(1);
		alvoativ = false; 
	}
	
	public virtual void Main(){}
}
