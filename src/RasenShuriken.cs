/*
 * Fires a thrown special attack from a tagged on-screen button: a touch while attackTimer is zero
 * spawns a target marker ten units toward negative x from the player, starts the throw animation,
 * and after 0.3 seconds spawns the projectile at target2 at height 18. After another 1.6 seconds
 * the flag clears and the projectile is pushed forward, while Update tints the button and shows
 * the countdown from the same timer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RasenShuriken : MonoBehaviour {

	public GameObject player;
	public GameObject target1; // instanciado
	public GameObject target2; // setar target
	public bool anim;
	public GameObject rasenshuriken; // instanciado
	public GUITexture BotaoEspecial;
	public Color cor;
	public float attackTimer;
	public float cooldown = 5f;
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	public GUIText timermagia;
	public GameObject timermagiagb;

	public void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		
		// Legacy GUI elements read the x and y of their position in viewport space, so this puts
		// the timer label near the right edge, about halfway up, before the tag lookup below runs.
		Instantiate(timermagiagb, new Vector3(0.9191992f, 0.5113024f, 0.9975295f), transform.rotation);
		BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
		animation["RasenShuriken"].layer = 1;
	}

	public void Update () {
		
		player.collider.enabled = true;
		// Contagem do cooldown
		if(attackTimer == 0)
		{
			cor = new Color(aa, aaa, aaaa, aaaaa);
			timermagia.active = false;
		}
		
		if(attackTimer > 0) 
		{
			timermagia.active = true;
			timermagia.text = attackTimer.ToString("0");
			
			cor = new Color(0.5f, 0.5f, 0.5f, 0.2f);
			
			// With cooldown 5, about five seconds of frames pass before the clamp sets it to
			// exactly 0 and the button accepts touches again.
			attackTimer -= Time.deltaTime;
			if(attackTimer < 0)
				attackTimer = 0;
		}
		BotaoEspecial.guiTexture.color = cor;
		
		var naruto = this.GetComponent(typeof(movementnaruto)) as movementnaruto;
		
		target2 = GameObject.Find("Target(Clone)"); 
		
		if(anim)
		{
			// Update turns the collider on at its start, so it is off only on frames where anim is
			// still set.
			player.collider.enabled = false;
			animation.CrossFade ("RasenShuriken");
			naruto.moveSpeed = 0;
		}
		
			// Toque na tela
		if(Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition) && attackTimer == 0)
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
		Instantiate(target1, new Vector3(player.transform.position.x - 10, 5, player.transform.position.z), player.transform.rotation);	
	}
	
	public IEnumerator  rasenShuriken ()
	{
		attackTimer = cooldown;
	
		yield return  new WaitForSeconds(0.3f);
		
		var clone1 = Instantiate(rasenshuriken, new Vector3(target2.transform.position.x, 18, target2.transform.position.z), target2.transform.rotation) as GameObject;
		clone1.transform.rotation = player.transform.rotation;
		yield return  new WaitForSeconds(1.6f);
		
		anim = false;
		clone1.transform.rotation = player.transform.rotation;
		// The rotation is reset to the player's facing just before the push, so the force of 15000
		// follows where the player faces at release, not at spawn.
		clone1.rigidbody.AddForce(clone1.transform.forward * 15000);
	}
}
