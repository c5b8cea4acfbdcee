/*
 * Runs a two-stage special attack from an on-screen button: a touch while the cooldown is zero
 * sets anim for the charge, and one second later the coroutine pushes the player, spawns the
 * effect at target2 and sets anim1, so Update plays the attack while moving this object forward.
 * Update keeps the countdown label and button tint tied to attackTimer2, and clears both flags
 * once the player leaves the allowed area.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RasenRengan : MonoBehaviour {

	public GameObject player;
	public GameObject target1;
	public GameObject target2;
	public bool anim;
	public bool anim1;
	public GameObject rasenshuriken;
	public GUITexture BotaoEspecial2;
	public GameObject BotaoEspecial2gb;
	public GUIText timermagiaMadara;
	public GameObject timermagiaMadaragb;
	public Color cor2;
	/// <summary>
	/// Seconds left before the button works again; exactly zero means ready, which the clamp in
	/// Update guarantees once the countdown runs out.
	/// </summary>
	public float attackTimer2;
	public float cooldown2 = 5f;
	/// <summary>
	/// aa, aaa, aaaa and aaaaa are the red, green, blue and alpha of the button tint while ready.
	/// </summary>
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	
	public void Start () {
		timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
		// The attack runs on layer 2, above the charge on layer 1, so when both play the attack
		// wins.
		animation["RasenRenganAttack"].layer = 2;
		animation["RasenRenganCharge"].layer = 1;
		
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	public void Update () {
		// Turned back on every frame; only the anim1 branch below turns it off again, so the
		// collider is off just during the dash.
		player.collider.enabled = true;
		// Limite invisível visando a main camera
		if(player.transform.position.x <= 270)
		{
		}
		else
		{
			anim = false;
			anim1 = false;
		}
		
		if(player.transform.position.x >= -270)
		{
		}
		else
		{
			anim = false;
			anim1 = false;
		}
		
		if(player.transform.position.z >= -315)
		{
		}
		else
		{
			anim = false;
			anim1 = false;
		}
		
		if(player.transform.position.x <= 280)
		{
		}
		else
		{
			anim = false;
			anim1 = false;
		}
	
		// Contagem do cooldown
		if(attackTimer2 == 0)
		{
			cor2 = new Color(aa, aaa, aaaa, aaaaa);
			timermagiaMadara.active = false;
		}	
		
		if(attackTimer2 > 0)
			{
				timermagiaMadara.active = true;
				// The format rounds to whole seconds, e.g. 4.6 left shows 5 and 0.4 shows 0.
				timermagiaMadara.text = attackTimer2.ToString("0");
				
				cor2 = new Color(0.5f, 0.5f, 0.5f, 0.2f);
				
				attackTimer2 -= Time.deltaTime;
					
				if(attackTimer2 < 0)
					attackTimer2 = 0;
			}
		
		BotaoEspecial2.guiTexture.color = cor2;
		
		var naruto = this.GetComponent(typeof(movementnaruto)) as movementnaruto;
		
		target2 = GameObject.Find("Target(Clone)");
	
		if(anim)
		{
			animation.CrossFade ("RasenRenganCharge");
			naruto.moveSpeed = 0;
		}
		
		if(anim1)
		{
			player.collider.enabled = false;
			transform.Translate (Vector3.forward * Time.deltaTime * 100);
			animation.CrossFade ("RasenRenganAttack");
			naruto.moveSpeed = 0;
		}
		
			// Toque na tela
		if(Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
		{
			naruto.TocandoGUIs();
			targets();
			StartCoroutine(rasenShuriken());
		}
	}
	
	// Instanciar target na posição origem
	public void  targets ()
	{
		anim = true;
		Instantiate(target1, new Vector3(player.transform.position.x, 5, player.transform.position.z), player.transform.rotation);	
	}
	
	public IEnumerator  rasenShuriken ()
	{
		// Starting the cooldown at once makes attackTimer2 nonzero, so further touches are
		// ignored; with the default 5 this outlasts the two-second sequence.
		attackTimer2 = cooldown2;
	
		yield return  new WaitForSeconds(1);
		
		player.rigidbody.AddForce(player.transform.forward * 10000);
		// target2 is read here after the wait, using the object Update found by the name
		// Target(Clone) on the frames since the touch.
		var clone1 = Instantiate(rasenshuriken, new Vector3(target2.transform.position.x, 5, target2.transform.position.z), target2.transform.rotation) as GameObject;
		clone1.transform.rotation = player.transform.rotation;
		anim = false;
		anim1 = true;
		
		yield return  new WaitForSeconds(1);
		
		anim1 = false;
		Destroy(clone1.gameObject);
		clone1.transform.rotation = player.transform.rotation;
	}
}
