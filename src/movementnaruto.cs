/*
 * Drives a player character: click or touch movement across a horizontal plane, contact attacks
 * against tagged enemies, a special attack on a cooldown, and pickups for vida and three
 * currencies. Update runs every frame: it clamps vida, counts down the GUI-block and cooldown
 * timers, grows or resets the rasengan objects' scale, and moves the character toward
 * destinationPosition. Coroutines and collision handlers communicate with Update only through
 * shared flags such as ataque, atkanim, odama, odamaanim, hitado and congelado, and through
 * moveSpeed. The three currencies and NarutoRoupa are loaded from PlayerPrefs on startup, and
 * pickups write them back immediately.
 */
using System;using System.Collections.Generic;using System.Collections;[Serializable]
public class movementnaruto : UnityEngine.MonoBehaviour
{
	public bool hitado;
	public UnityEngine.GameObject meucolisor;
	public UnityEngine.GameObject[] target;
	//rasengan
	public UnityEngine.GameObject rasengan;
	public UnityEngine.GameObject rasengan1;
	public UnityEngine.GameObject rasenganeffect;
	public UnityEngine.GameObject slashColisor;
	public UnityEngine.GameObject rasenganColisor;
	public UnityEngine.GameObject odamaColisor;
	public UnityEngine.GameObject targetrasengan;
	public bool odama;
	public bool odamaanim;
	//vida
	public UnityEngine.GameObject vidabarra;
	public int vida;
	public UnityEngine.GameObject recuperaeffect;
	//derrota
	public UnityEngine.GameObject Derrota;
	//sons
	public UnityEngine.AudioSource socosound;
	public UnityEngine.AudioSource tomanoDano;
	public UnityEngine.AudioSource Walksound;
	public UnityEngine.AudioSource soundEspecial;
	//dinheiro
	public UnityEngine.GUIText Displaydinheiro;
	public int dinheiro;
	public int dinheiroSilver;
	public int dinheiroSoul;
	//mecanica de andar
	public UnityEngine.Transform Enemy;
	public UnityEngine.Transform myTransform;
	/// <summary>
	/// Distance left to destinationPosition, recomputed each frame after the move. Motion only
	/// happens while it is above 3.
	/// </summary>
	public float destinationDistance = 0;
	public UnityEngine.Vector3 destinationPosition;
	public float moveSpeed;
	//congelar
	public bool congelado;
	//ataque
	public UnityEngine.Transform ATK;
	public bool atkanim;
	public bool ataque;
	//diminuir velocudade
	public bool MenosVelocidade;
	//muralha de cristal
	public UnityEngine.GameObject projectile;
	/// <summary>
	/// Minimum gap in seconds between two heals from Recuperacao. nextFire holds the earliest
	/// Time.time at which the next heal may happen.
	/// </summary>
	public float fireRate = 0.01f;
	private float nextFire;
	//meteoros
	public bool meteoro;
	public UnityEngine.GameObject Mira;
	//especial
	public UnityEngine.GUITexture BotaoEspecial;
	public UnityEngine.Color cor;
	/// <summary>
	/// Seconds left before the special can fire again. Update counts it down to exactly 0, and the
	/// click handler only starts Odamarasengan when it is 0.
	/// </summary>
	public float attackTimer = 0f;
	public float cooldown = 5f;
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	public float TimerM;
	public UnityEngine.GUIText timermagia;
	public bool tocandoemGUIs;
	/// <summary>
	/// While this is above 0, tocandoemGUIs stays true and click or touch movement is blocked. Its
	/// initial value of 3 blocks movement for the first 3 seconds.
	/// </summary>
	public float tGUI = 3;
	public int narutoKcmroupa2;
	//alvo
	public UnityEngine.GameObject alvo;
	public bool alvoativ;
	public bool Cancelado;
	/// <summary>
	/// Rasengan is placed on layer 2, and Hitado and OdamaRasengan on layer 1, so that in legacy
	/// animation these clips take priority over the layer-0 clips such as Correndo and Parado.
	/// </summary>
	public virtual void  Awake (){
		this.animation["Rasengan"].layer = 2;
		//hitado
		this.animation["Hitado"].layer = 1;
		this.animation["Hitado"].speed = 2;
		meucolisor = UnityEngine.GameObject.FindGameObjectWithTag("Player");
		//odama
		this.animation["OdamaRasengan"].wrapMode = UnityEngine.WrapMode.Once;
		this.animation["OdamaRasengan"].layer = 1;
		this.animation["OdamaRasengan"].speed = 1.3f;
		//derrota
		Derrota = UnityEngine.GameObject.Find( "Derrota");
		//dinheiro
		dinheiro = UnityEngine.PlayerPrefs.GetInt("Dinheiro");
		dinheiroSilver = UnityEngine.PlayerPrefs.GetInt("DinheiroSilver");
		dinheiroSoul = UnityEngine.PlayerPrefs.GetInt("DinheiroSoul");
		Displaydinheiro = UnityEngine.GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		ATK.active = false;
	}
	
	/// <summary>
	/// Hides the rasengan objects, the effect and alvo, and makes the current position the
	/// destination so the character does not move until input arrives. It also caches the GUI
	/// elements that Update writes to every frame.
	/// </summary>
	public virtual void  Start (){
		meucolisor.collider.enabled = true;
		this.rasengan.active = false;
		rasengan1.active = false;
		rasenganeffect.active = false;
		alvo.active = false;
		myTransform = this.transform;
		destinationPosition = myTransform.position;
		//barra
		this.vidabarra = UnityEngine.GameObject.FindGameObjectWithTag("vidabara");
		//tempo de recarga
		timermagia = UnityEngine.GameObject.FindGameObjectWithTag("timermagia").guiText;
		BotaoEspecial = UnityEngine.GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		Displaydinheiro = UnityEngine.GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
		timermagia.active = false;
		narutoKcmroupa2 = UnityEngine.PlayerPrefs.GetInt("NarutoRoupa");
	}
	
	public virtual void  Update (){
		// This value is stored before the clamp below, so a value above 3 can be saved for one
		// frame.
		UnityEngine.PlayerPrefs.SetInt("VIDA", vida);
		//ataque
		target = UnityEngine.GameObject.FindGameObjectsWithTag("Enemy");
		//vida
		if(vida >3) vida = 3;
		if(vida < 0) vida =0;
		// When vida reaches 0, Perdeu is sent on every frame until the object is destroyed 0.5
		// seconds later.
		if(vida == 0)
		{
			Derrota.SendMessage("Perdeu",UnityEngine.SendMessageOptions.DontRequireReceiver);
			UnityEngine.Object.Destroy(this.gameObject,0.5f);
		}
		// Timer for the GUI block: a touch on the button sets it to 0.5, and it counts down to
		// exactly 0, which frees movement again.
		if(tGUI == 0)
		{
			tocandoemGUIs = false;
		}
		if(tGUI >0)
		{
			tocandoemGUIs = true;
			tGUI -= UnityEngine.Time.deltaTime;
			if(tGUI <0) tGUI = 0;
		}
		if(alvoativ == true)alvo.active = true;
		if(alvoativ == false)alvo.active = false;
		//especial
		if(attackTimer == 0)
		{
			cor = new UnityEngine.Color(aa,aaa,aaaa,aaaaa);
			timermagia.active = false;
		}
		if(attackTimer >0)
		{
			timermagia.active = true;
			timermagia.text = attackTimer.ToString("0") ;
			cor = new UnityEngine.Color(.5f,.5f,.5f,0.2f);
			attackTimer -= UnityEngine.Time.deltaTime;
			if(attackTimer <0)attackTimer = 0;
		}
		BotaoEspecial.guiTexture.color = cor;
		Displaydinheiro.text = dinheiro.ToString();
		//meteoros
		if(meteoro)
		{
		}
		// A click on the button always blocks movement for 0.5 seconds, even while the cooldown is
		// running, so the tap does not also walk the character.
		if(!Cancelado &&UnityEngine.Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(UnityEngine.Input.mousePosition))
		{
			tocandoemGUIs = true;
			tGUI = .5f;
			if(attackTimer ==0)
			{
				soundEspecial.Play();
				StartCoroutine(Odamarasengan());
			}
		}
		// While hitado is set by MenosVida, the character is pushed backward at 50 units per
		// second, about 35 units over the 0.7-second hit window.
		if(hitado)this.transform.Translate(UnityEngine.Vector3.back *UnityEngine.Time.deltaTime * 50);
		
		if(odamaanim)
		{
			this.animation.CrossFade("OdamaRasengan");
			ATK.active = true;
			this.rasengan.active = true;
			rasengan1.active = true;
		}
		if(odama)
		{
			// During the charged phase of the special, the two spheres grow by 5 and 4 units of
			// scale per second.
			this.rasengan.transform.localScale = this.rasengan.transform.localScale+(UnityEngine.Vector3.one*5) * UnityEngine.Time.deltaTime;
			rasengan1.transform.localScale = rasengan1.transform.localScale+(UnityEngine.Vector3.one*4) * UnityEngine.Time.deltaTime;
		}
		// Restores the resting scales (1 and 0.81) once nothing is growing them and the object is
		// hidden, so every attack starts from the same size.
		if(!odama &&!this.rasengan.active)
		{
			this.rasengan.transform.localScale = new UnityEngine.Vector3(1,1,1);
			rasengan1.transform.localScale = new UnityEngine.Vector3(0.81f,0.81f,0.81f);
		}
		// The plane is horizontal through the character's current position, so click targets are
		// projected onto the character's own height.
		UnityEngine.Plane playerPlane = new UnityEngine.Plane(UnityEngine.Vector3.up, myTransform.position);
		float hitdist = 0.0f;
		UnityEngine.RaycastHit hit;
		hit = new UnityEngine.RaycastHit();
		UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay (UnityEngine.Input.mousePosition);
		UnityEngine.Vector3 targetPoint = ray.GetPoint(hitdist);
		UnityEngine.Quaternion targetRotation = UnityEngine.Quaternion.LookRotation (targetPoint - this.transform.position);
		
		if(!ataque &&!this.rasengan.active)
		{
			this.rasengan.transform.localScale = new UnityEngine.Vector3(1,1,1);
			rasengan1.transform.localScale = new UnityEngine.Vector3(0.81f,0.81f,0.81f);
		}
		
		// The value of narutoKcmroupa2 selects the attack style: below 2 grows the rasengan and
		// plays Rasengan, exactly 2 plays slashN, and above 2 matches neither branch.
		if(ataque && narutoKcmroupa2 <2)
		{
			this.rasengan.transform.localScale = this.rasengan.transform.localScale+(UnityEngine.Vector3.one*3) * UnityEngine.Time.deltaTime;
			rasengan1.transform.localScale = rasengan1.transform.localScale+(UnityEngine.Vector3.one*2) * UnityEngine.Time.deltaTime;
			this.animation.Play("Rasengan");
		}
		if(narutoKcmroupa2 == 2 && ataque)
		{
			this.rasengan.transform.localScale = this.rasengan.transform.localScale+(UnityEngine.Vector3.one*3) * UnityEngine.Time.deltaTime;
			rasengan1.transform.localScale = rasengan1.transform.localScale+(UnityEngine.Vector3.one*2) * UnityEngine.Time.deltaTime;
			this.animation.Play("slashN");
			this.animation["slashN"].speed = 3;
		}
		
		//velocidades
		if(MenosVelocidade && moveSpeed > 0) moveSpeed = 37.5f;
		
		if(congelado) moveSpeed = 0;
		// A stop silences the walk sound and blends to Parado. This also happens on every frame
		// while frozen.
		if(moveSpeed ==0)
		{
			Walksound.Stop();
			this.animation.CrossFade("Parado");
		}
		// Below speed 50, which includes a stop or the slowed 37.5, collisions between layers 9
		// and 10 are ignored. Setting the speed to 75 on new input turns them back on.
		if(moveSpeed <50)UnityEngine.Physics.IgnoreLayerCollision(9,10,true);
		//animacoes
		if(atkanim && narutoKcmroupa2 <2) this.animation.CrossFade("Rasengan");
		if(atkanim && narutoKcmroupa2  == 2) 
		{
			this.animation.CrossFade("slashN");
			this.animation["slashN"].speed = 6;
		}
		if(ataque)
		{
			
		}
		if(moveSpeed >1)
		{
			this.animation.Play("Correndo");
			this.animation["Correndo"].speed = 3;
		}
		
		// The move happens only while more than 3 units remain, and the distance is measured again
		// right after. Within 3 units the speed is zeroed, which triggers the stop logic on the
		// next frame.
		if(destinationDistance > 3f) myTransform.position = UnityEngine.Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed* UnityEngine.Time.deltaTime);
		destinationDistance = UnityEngine.Vector3.Distance(destinationPosition, myTransform.position);
		if(destinationDistance < 3f)moveSpeed = 0; 
		else if( destinationDistance > 3f) {}
		// The mouse button sets full speed, plays the walk sound, re-enables layer collisions, and
		// points the character at the point where the ray hits the plane.
		if(UnityEngine.Input.GetButton("Fire3") && !tocandoemGUIs)
		{
			moveSpeed = 75;
			wSound();
			UnityEngine.Physics.IgnoreLayerCollision(9,10,false);
			if(playerPlane.Raycast(ray, out hitdist))
			{
				destinationPosition = ray.GetPoint(hitdist);
				targetPoint = ray.GetPoint(hitdist);
				targetRotation = UnityEngine.Quaternion.LookRotation (targetPoint - this.transform.position);
				myTransform.rotation = targetRotation;
			}
		}
		// A touch beginning has the same effect as the button. The target still comes from the ray
		// built from Input.mousePosition above.
		foreach(UnityEngine.Touch uab in UnityEngine.Input.touches)
			
		{
			int i = 0;
			while(      i < UnityEngine.Input.touchCount )
			{
				if(UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began)
				{
					if(!tocandoemGUIs)
					{
						moveSpeed = 75;
						wSound();
						UnityEngine.Physics.IgnoreLayerCollision(9,10,false);
						if(playerPlane.Raycast(ray, out hitdist))
						{
							destinationPosition = ray.GetPoint(hitdist);
							targetPoint = ray.GetPoint(hitdist);
							targetRotation = UnityEngine.Quaternion.LookRotation (targetPoint - this.transform.position);
							myTransform.rotation = targetRotation;
						}
					}
				}
				i++;
			}
		}
	}
	
	public virtual IEnumerator  Atacando (){
		yield return new UnityEngine.WaitForSeconds(1);
		ataque =  true;
	}
	
	/// <summary>
	/// A trigger named Cube starts atacles, which shows the rasengan objects for 1 second. Cube1
	/// only logs a message.
	/// </summary>
	public virtual void  OnTriggerEnter ( UnityEngine.Collider  hit  ){
		if(hit.name == "Cube")
		{
			UnityEngine.Debug.Log("Eu To na Area");
			StartCoroutine(atacles());
		}
		if(hit.name == "Cube1")
		{
			UnityEngine.Debug.Log("Eu To na Area do 1");
		}
	}
	
	/// <summary>
	/// While the character stays inside a Barreira trigger with vida below 3, it heals at most once
	/// per fireRate seconds through Recuperacao.
	/// </summary>
	public virtual void  OnTriggerStay ( UnityEngine.Collider  addf  ){
		if(addf.gameObject.tag == "Barreira" && vida < 3)
		{
			Recuperacao();
		}
	}
	
	/// <summary>
	/// Runs as a coroutine, so the waits inside let an attack's flags stay set for its duration
	/// while Update animates from them. Heart pickups add 1 and Pocao adds 10, before the clamp in
	/// Update is applied.
	/// </summary>
	public virtual IEnumerator  OnCollisionEnter ( UnityEngine.Collision  collision  ){
		if(collision.collider.name == "Heart")vida++;
		if(collision.collider.name == "Heart")UnityEngine.Object.Destroy(collision.gameObject);
		if(collision.collider.name == "Heart(Clone)")vida++;
		if(collision.collider.name == "Heart(Clone)")UnityEngine.Object.Destroy(collision.gameObject);
		if(collision.collider.name == "Pocao(Clone)")vida +=10;
		if(collision.collider.name == "Pocao(Clone)")UnityEngine.Object.Destroy(collision.gameObject);
		
		
		
		//inicio
		if(narutoKcmroupa2 <2 && collision.gameObject.tag == "Enemy" && !odamaanim && moveSpeed == 75)
		{
			// A contact attack needs the character to be running at exactly 75 with no special
			// playing. It stops the character, spawns rasenganColisor at targetrasengan, shows the
			// effect after 0.2 seconds, and clears everything at 1.0 second.
			atkanim =  true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			ataque = true;
			this.rasengan.active = true;
			rasengan1.active = true;
			UnityEngine.Object.Instantiate(rasenganColisor,targetrasengan.transform.position,targetrasengan.transform.rotation);
			yield return new UnityEngine.WaitForSeconds(0.2f);
			rasenganeffect.active = true;
			yield return new UnityEngine.WaitForSeconds(0.3f);
			yield return new UnityEngine.WaitForSeconds(0.5f); 
			atkanim = false;
			ataque = false;
			ATK.active = false;
			this.rasengan.transform.localScale = this.rasengan.transform.localScale+new UnityEngine.Vector3(1,1,1);
			rasengan1.transform.localScale = rasengan1.transform.localScale+new UnityEngine.Vector3(0,0,0);
			rasenganeffect.active = false;
			this.rasengan.active = false;
			rasengan1.active = false;
			
		}
		// The slash variant spawns slashColisor instead and clears its flags after 0.3 seconds.
		if(narutoKcmroupa2 == 2 && collision.gameObject.tag == "Enemy" && !odamaanim && moveSpeed == 75)
		{
			atkanim =  true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			ataque = true;
			UnityEngine.Object.Instantiate(slashColisor,targetrasengan.transform.position,targetrasengan.transform.rotation);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			atkanim = false;
			ataque = false;
			ATK.active = false;
		}
		//Final
		//inimigo 2
		if(collision.gameObject.tag == "Enemy2")
		{
			// Against Enemy2 and Enemy3, the other body's horizontal velocity is reversed and its
			// vertical velocity is zeroed, bouncing it back. The attack flags then clear after 1
			// second.
			atkanim =  true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			collision.rigidbody.velocity = new UnityEngine.Vector3(-collision.rigidbody.velocity.x, 0 , -collision.rigidbody.velocity.z);
			yield return new UnityEngine.WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			ATK.active = false;
		}
		if(collision.gameObject.tag == "Enemy3")
		{
			atkanim =  true;
			ATK.active = true;
			moveSpeed = 0;
			socosound.Play();
			collision.rigidbody.velocity = new UnityEngine.Vector3(-collision.rigidbody.velocity.x, 0 , -collision.rigidbody.velocity.z);
			yield return new UnityEngine.WaitForSeconds(1);
			atkanim = false;
			ataque = false;
			ATK.active = false;
		}
		//gelo
		if(collision.gameObject.tag == "Gelo") congelado = true;
		//dinheiro
		if(collision.gameObject.tag == "Coinbronze")
		{
			// Each coin type adds to its own counter and saves it at once: bronze adds 1 to
			// dinheiroSoul, prata adds 1 to dinheiroSilver, and ouro adds 2 to dinheiro. Only
			// dinheiro is shown on screen.
			dinheiroSoul ++;
			UnityEngine.PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
			UnityEngine.Object.Destroy(collision.gameObject);
		}
		if(collision.gameObject.tag == "Coinprata")
		{
			dinheiroSilver ++;
			UnityEngine.PlayerPrefs.SetInt("DinheiroSilver",dinheiroSilver);
			UnityEngine.Object.Destroy(collision.gameObject);
		}
		if(collision.gameObject.tag == "Coinouro")
		{
			dinheiro += 2;
			UnityEngine.PlayerPrefs.SetInt("Dinheiro",dinheiro);
			UnityEngine.Object.Destroy(collision.gameObject);
		}
	}
	
	public virtual void  Liberado (){
		congelado = false;
	}
	
	/// <summary>
	/// Keeps the slow state for 5 seconds. Update applies it while it is active.
	/// </summary>
	public virtual IEnumerator  Lentidao (){
		MenosVelocidade = true;
		yield return new UnityEngine.WaitForSeconds(5);
		MenosVelocidade = false;
	}
	
	/// <summary>
	/// Spawns projectile at Mira 1 second after the call, facing the same way as the character.
	/// </summary>
	public virtual IEnumerator  muralhadecristal (){
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Object.Instantiate(projectile, Mira.transform.position,this.transform.rotation);
	}
	
	/// <summary>
	/// Starts the cooldown and holds ataque and meteoro for 1 second.
	/// </summary>
	public virtual IEnumerator  MeteorosAtivar (){
		attackTimer = cooldown;
		ataque = true;
		meteoro = true;
		yield return new UnityEngine.WaitForSeconds(1);
		meteoro = false;
		ataque = false;
	}
	public virtual void  TocandoGUIs (){
		tocandoemGUIs = true;
		tGUI = .5f;
		UnityEngine.Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
	}
	
	/// <summary>
	/// Removes one vida, plays Hitado, and disables the collider of the Player-tagged object for
	/// 0.7 seconds while hitado pushes the character back.
	/// </summary>
	public virtual IEnumerator  MenosVida (){
		//tomaDano
		tomanoDano.Play();
		meucolisor.collider.enabled = false;
		UnityEngine.Debug.Log("ASDWaa");
		this.animation.Play("Hitado");
		vida--;
		hitado = true;
		yield return new UnityEngine.WaitForSeconds(0.7f);
		hitado = false;
		meucolisor.collider.enabled = true;
		
	}
	
	
	/// <summary>
	/// When called more often than fireRate allows, the extra calls do nothing. Each successful
	/// call adds 1 vida, tells vidabarra to Aumentarvida, and spawns the recovery effect.
	/// </summary>
	public virtual void  Recuperacao (){
		if (UnityEngine.Time.time > nextFire)
		{
			nextFire = UnityEngine.Time.time + fireRate;
			vida++; 
			this.vidabarra.SendMessage("Aumentarvida",UnityEngine.SendMessageOptions.DontRequireReceiver);
			UnityEngine.Object.Instantiate(recuperaeffect,this.transform.position,this.transform.rotation);
			UnityEngine.Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
		}
	}
	
	public virtual IEnumerator  atacles (){
		UnityEngine.Debug.Log("EStou Na PosiCao Ataque");
		this.rasengan.active = true;
		rasengan1.active = true;
		yield return new UnityEngine.WaitForSeconds(1);
		this.rasengan.active = false;
		rasengan1.active = false;
	}
	
	/// <summary>
	/// Timeline of the special: at 0 s the cooldown starts, the character's collider is turned off
	/// and the animation plays; at 0.7 s the spheres start growing; at 1.5 s odamaColisor spawns
	/// and the character stops; at 2.0 s everything is hidden and the collider comes back.
	/// </summary>
	public virtual IEnumerator  Odamarasengan (){
		attackTimer = cooldown;
		this.rasengan.active = true;
		rasengan1.active = true;
		this.collider.enabled = false;
		odamaanim = true;
		yield return new UnityEngine.WaitForSeconds(0.7f);
		odama = true;
		yield return new UnityEngine.WaitForSeconds(0.8f);
		UnityEngine.Object.Instantiate(odamaColisor,targetrasengan.transform.position,targetrasengan.transform.rotation);
		moveSpeed = 0;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		this.rasengan.active = false;
		rasengan1.active = false;
		odama = false;
		odamaanim = false;
		this.collider.enabled = true;
	}
	
	public virtual IEnumerator  rasenganEffect (){
		rasenganeffect.active = true;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		rasenganeffect.active = false;
	}
	
	/// <summary>
	/// Only full speed plays the walk sound, so the slowed 37.5 stays silent.
	/// </summary>
	public virtual void  wSound (){
		if(moveSpeed == 75)Walksound.Play();
	}
	
	/// <summary>
	/// Update mirrors alvoativ onto alvo each frame, so this shows alvo for 1 second.
	/// </summary>
	public virtual IEnumerator  Ativaralvo (){
		alvoativ = true;
		yield return new UnityEngine.WaitForSeconds(1);
		alvoativ = false;
	}
	
	public virtual void Main(){}
}
