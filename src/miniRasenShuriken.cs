/*
 * Runs a smaller variant of the button attack, using the button and timer label looked up by their
 * clone names. A touch sets anim, spawns the target marker at the player's position and starts the
 * coroutine. After one second the coroutine spawns the projectile at target2 at height 8, and half
 * a second later it clears anim and pushes the projectile forward with a force of 10000.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class miniRasenShuriken : MonoBehaviour {

	public GameObject player;
	public GameObject target1;
	public GameObject target2;
	public bool anim;
	public GameObject rasenshuriken;
	public GUITexture BotaoEspecial2;
	public GameObject BotaoEspecial2gb;
	public GUIText timermagiaMadara;
	public GameObject timermagiaMadaragb;
	public Color cor2;
	public float attackTimer2;
	public float cooldown2 = 5f;
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	
	public void Start () {
		// Both objects must already exist when Start runs; otherwise GameObject.Find returns null
		// and reading guiText from it throws.
		timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
		BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
		animation["miniRasenShuriken"].layer = 1;
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	public void Update () {
		// Contagem do cooldown
		if(attackTimer2 == 0)
		{
			cor2 = new Color(aa, aaa, aaaa, aaaaa);
			timermagiaMadara.active = false;
		}
		
		if(attackTimer2 > 0)
			{
				timermagiaMadara.active = true;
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
			// The collider stays off as long as anim is set, 1.5 seconds per use; the branch below
			// turns it back on once the coroutine clears anim.
			player.collider.enabled = false;
			animation.CrossFade ("miniRasenShuriken");
			naruto.moveSpeed = 0;
		}
		
		if(!anim)
			player.collider.enabled = true;
		
			// Toque na tela
		if(Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
		{
			naruto.TocandoGUIs();
			StartCoroutine(naruto.Ativaralvo());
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
		// Set before the first wait, so any touch in the following frames fails the attackTimer2
		// == 0 check.
		attackTimer2 = cooldown2;
	
		yield return  new WaitForSeconds(1);
		
		var clone1 = Instantiate(rasenshuriken, new Vector3(target2.transform.position.x, 8, target2.transform.position.z), target2.transform.rotation) as GameObject;
		clone1.transform.rotation = player.transform.rotation;
		
		yield return  new WaitForSeconds(0.5f);
		
		anim = false;
		clone1.transform.rotation = player.transform.rotation;
		clone1.rigidbody.AddForce(clone1.transform.forward * 10000);
	}
}
