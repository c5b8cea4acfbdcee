/*
 * Gives the selected character a limited supply of five shuriken throws, controlled by an
 * on-screen button. Start reads the selected character number, spawns the button and counter GUI
 * prefabs, then finds their clones and the Player-tagged target. Each frame, Update runs only the
 * branch matching that number. The branch shows the remaining count, handles a click on the button
 * and tints the button. An accepted click calls the character's movement component, starts
 * Shurikenn and uses up one throw. Shurikenn sets tGUI so Update plays the throw animation, then
 * spawns and launches the shuriken after one second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class JogarShurikenNew : MonoBehaviour {
	/// <summary>
	/// Selects which of the eight Update branches runs; 0 (the PlayerPrefs default when the key is
	/// missing) or any value outside 1–8 makes Update do nothing.
	/// </summary>
	public int playerselecionado;
	public Color cor;
	/// <summary>
	/// aa, aaa, aaaa and aaaaa are the RGBA components of the button tint while throws remain;
	/// Start sets each to 0.5.
	/// </summary>
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	/// <summary>
	/// Remaining throws, starting at 5; each accepted click lowers it by one, and clicks are
	/// ignored once it reaches 0.
	/// </summary>
	public int quantkunay;
	public GUITexture BotaoEspecial2;
	public GameObject BotaoEspecial2gb;
	public GUIText TimerShuriken;
	public GameObject TimerShurikengb;
	public GameObject shuriken;
	public GameObject target;
	/// <summary>
	/// Set by Shurikenn for its one-second wait; while it is true, every Update branch crossfades
	/// to the throw animation at 1.5x speed.
	/// </summary>
	public bool tGUI;
	public virtual void Start () {
playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");
	
	aa = 0.5f;
	aaa = 0.5f;
	aaaa = 0.5f;
	aaaaa = 0.5f;
	quantkunay = 5;
	// Putting the clip on layer 1 lets it play over clips on layer 0, since higher animation
	// layers take priority.
	animation["KunayJogar"].layer = 1;
	
	// The button and counter are GUITexture/GUIText objects, so these positions are viewport
	// coordinates in the 0–1 range rather than world units.
	Instantiate(BotaoEspecial2gb,new Vector3(0.05112386f,0.5270461f,0), transform.rotation);
	Instantiate(TimerShurikengb,new Vector3(0.01770496f,0.5113024f,0.5f), transform.rotation);
	// These lookups only succeed because the Instantiate calls above have already run and Unity
	// appends "(Clone)" to the copies' names; a failed Find returns null, and reading guiTexture
	// or guiText from it throws.
	BotaoEspecial2  = GameObject.Find("ShurikenBotao(Clone)").guiTexture;
	TimerShuriken = GameObject.Find("TimerShuriken(Clone)").guiText;
	
	// Shurikenn spawns relative to this object, so a scene without a Player-tagged object fails
	// when the first throw spawns.
	target = GameObject.FindGameObjectWithTag("Player");
	
}
public virtual void Update () {
	// The eight branches differ only in the movement component type; branches 1, 7 and 8 also
	// start Ativaralvo, and 6–8 also turn off layer collisions.
	if(playerselecionado == 1){
		TimerShuriken.text = quantkunay.ToString();
		// If the object lacks this component, Move is null and the first accepted click throws.
		NejMovement Move = GetComponent<NejMovement>();
		
		if(tGUI){
		animation.CrossFade("KunayJogar");
		animation["KunayJogar"].speed = 1.5f;
		}
		
		if(quantkunay > 0){
			// GetMouseButtonDown is true only on the frame the button is pressed, so holding the
			// mouse spends one throw, not one per frame.
			if(Input.GetMouseButtonDown(0))
				if(BotaoEspecial2.HitTest(Input.mousePosition)){
					Move.TocandoGUIs();
					StartCoroutine( Move.Ativaralvo() );
					StartCoroutine( Shurikenn() );
					quantkunay--;
				}
		}
		// The tint applied here is the one computed on the previous frame. For example, when the
		// fifth throw brings the count to 0, cor becomes grey at alpha 0.2 and is shown on the
		// next frame.
		BotaoEspecial2.guiTexture.color = cor;
			if(quantkunay > 0)
				cor = new Color(aa,aaa,aaaa,aaaaa);
			
			if(quantkunay <= 0)
				cor = new Color(0.5f,0.5f,0.5f,0.2f);
	}
//===========================================================================================================================================
	if(playerselecionado == 2){
		TimerShuriken.text = quantkunay.ToString();
		madaraMovement Move = GetComponent<madaraMovement>();
		
		if(tGUI){
		animation.CrossFade("KunayJogar");
		animation["KunayJogar"].speed = 1.5f;
		}
		if(quantkunay > 0){
			if(Input.GetMouseButtonDown(0))
				if(BotaoEspecial2.HitTest(Input.mousePosition)){
					Move.TocandoGUIs();
					
					StartCoroutine( Shurikenn() );
					quantkunay--;
				}
		}
		BotaoEspecial2.guiTexture.color = cor;
			if(quantkunay > 0)
				cor = new Color(aa,aaa,aaaa,aaaaa);
			
			if(quantkunay <= 0)
				cor = new Color(0.5f,0.5f,0.5f,0.2f);
	}
//===========================================================================================================================================
	if(playerselecionado == 3){
		TimerShuriken.text = quantkunay.ToString();
		sasukemovement Move = GetComponent<sasukemovement>();
		
		if(tGUI){
		animation.CrossFade("KunayJogar");
		animation["KunayJogar"].speed = 1.5f;
		}
		if(quantkunay > 0){
			if(Input.GetMouseButtonDown(0))
				if(BotaoEspecial2.HitTest(Input.mousePosition)){
					Move.TocandoGUIs();
					StartCoroutine( Shurikenn() );
					quantkunay--;
				}
		}
		BotaoEspecial2.guiTexture.color = cor;
			if(quantkunay > 0)
				cor = new Color(aa,aaa,aaaa,aaaaa);
			
			if(quantkunay <= 0)
				cor = new Color(0.5f,0.5f,0.5f,0.2f);
	}
//===========================================================================================================================================
	if(playerselecionado == 4){
		TimerShuriken.text = quantkunay.ToString();
		movementnaruto Move = GetComponent<movementnaruto>();
		
		if(tGUI){
		animation.CrossFade("KunayJogar");
		animation["KunayJogar"].speed = 1.5f;
		}
		if(quantkunay > 0){
			if(Input.GetMouseButtonDown(0))
				if(BotaoEspecial2.HitTest(Input.mousePosition)){
					Move.TocandoGUIs();
					StartCoroutine( Shurikenn() );
					quantkunay--;
				}
		}
			BotaoEspecial2.guiTexture.color = cor;
			if(quantkunay > 0)
				cor = new Color(aa,aaa,aaaa,aaaaa);
			
			if(quantkunay <= 0)
				cor = new Color(0.5f,0.5f,0.5f,0.2f);
	}
//=========================================================================================================
	if(playerselecionado == 5){
		TimerShuriken.text = quantkunay.ToString();
		kakashimove Move = GetComponent<kakashimove>();
		
		if(tGUI){
		animation.CrossFade("KunayJogar");
		animation["KunayJogar"].speed = 1.5f;
		}
		if(quantkunay > 0){
			if(Input.GetMouseButtonDown(0))
				if(BotaoEspecial2.HitTest(Input.mousePosition)){
					Move.TocandoGUIs();
					StartCoroutine( Shurikenn() );
					quantkunay--;
				}
		}
		BotaoEspecial2.guiTexture.color = cor;
			if(quantkunay > 0)
				cor = new Color(aa,aaa,aaaa,aaaaa);
			
			if(quantkunay <= 0)
				cor = new Color(0.5f,0.5f,0.5f,0.2f);
	}
//=================================================================================================================
	if(playerselecionado == 6){
		TimerShuriken.text = quantkunay.ToString();
		tobiramamove Move = GetComponent<tobiramamove>();
	
	// IgnoreLayerCollision is a global physics setting: it stops contacts between layer 19 and
	// layers 0, 14, 20 and 21 for every object, not just this one.
	Physics.IgnoreLayerCollision(19, 0, true);
	Physics.IgnoreLayerCollision(19, 14, true);
	Physics.IgnoreLayerCollision(19, 20, true);
	Physics.IgnoreLayerCollision(19, 21, true);
	


		if(tGUI){
		animation.CrossFade("KunayJogar");
		animation["KunayJogar"].speed = 1.5f;
		}
		if(quantkunay > 0){
			if(Input.GetMouseButtonDown(0))
				if(BotaoEspecial2.HitTest(Input.mousePosition)){
					Move.TocandoGUIs();
					StartCoroutine( Shurikenn() );
					quantkunay--;
				}
		}
		BotaoEspecial2.guiTexture.color = cor;
			if(quantkunay > 0)
				cor = new Color(aa,aaa,aaaa,aaaaa);
			
			if(quantkunay <= 0)
				cor = new Color(0.5f,0.5f,0.5f,0.2f);
	}
//===================================================================================================================
	if(playerselecionado == 7){
		TimerShuriken.text = quantkunay.ToString();
		MinatMovement Move = GetComponent<MinatMovement>();
		
	Physics.IgnoreLayerCollision(19, 0, true);
	Physics.IgnoreLayerCollision(19, 14, true);
	Physics.IgnoreLayerCollision(19, 20, true);
	Physics.IgnoreLayerCollision(19, 21, true);
	


		if(tGUI){
		animation.CrossFade("KunayJogar");
		animation["KunayJogar"].speed = 1.5f;
		}
		if(quantkunay > 0){
			if(Input.GetMouseButtonDown(0))
				if(BotaoEspecial2.HitTest(Input.mousePosition)){
					Move.TocandoGUIs();
					StartCoroutine( Move.Ativaralvo() );
					StartCoroutine( Shurikenn() );
					quantkunay--;
				}
		}
		BotaoEspecial2.guiTexture.color = cor;
			if(quantkunay > 0)
				cor = new Color(aa,aaa,aaaa,aaaaa);
			
			if(quantkunay <= 0)
				cor = new Color(0.5f,0.5f,0.5f,0.2f);
	}
//===================================================================================================================
	if(playerselecionado == 8){
		TimerShuriken.text = quantkunay.ToString();
		itachiMovement Move = GetComponent<itachiMovement>();
	
	Physics.IgnoreLayerCollision(19, 0, true);
	Physics.IgnoreLayerCollision(19, 14, true);
	Physics.IgnoreLayerCollision(19, 20, true);
	Physics.IgnoreLayerCollision(19, 21, true);
	


		if(tGUI){
		animation.CrossFade("KunayJogar");
		animation["KunayJogar"].speed = 1.5f;
		}
		if(quantkunay > 0){
			if(Input.GetMouseButtonDown(0))
				if(BotaoEspecial2.HitTest(Input.mousePosition)){
					Move.TocandoGUIs();
					StartCoroutine( Move.Ativaralvo() );
					StartCoroutine( Shurikenn() );
					quantkunay--;
				}
		}
		BotaoEspecial2.guiTexture.color = cor;
			if(quantkunay > 0)
				cor = new Color(aa,aaa,aaaa,aaaaa);
			
			if(quantkunay <= 0)
				cor = new Color(0.5f,0.5f,0.5f,0.2f);
	}
}
/// <summary>
/// After a one-second scaled-time wait, the shuriken spawns at the target's x and z, at height 5,
/// facing the target's way. It is then pushed along its forward axis. Clicks during the wait start
/// more coroutines, each spawning its own shuriken, and whichever finishes first clears tGUI.
/// </summary>
public virtual IEnumerator Shurikenn(){
	             tGUI = true;
			yield return new WaitForSeconds (1.0f);
			GameObject clone1 = (GameObject)Instantiate (shuriken, new Vector3(target.transform.position.x, 5, target.transform.position.z), target.transform.rotation);
			// The prefab must carry a Rigidbody. AddForce uses the default ForceMode.Force, so the
			// 10000 is applied over a single physics step.
			clone1.rigidbody.AddForce(clone1.transform.forward * 10000);
			tGUI = false;
}
public virtual void Main () {}
}
