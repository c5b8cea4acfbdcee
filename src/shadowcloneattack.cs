/*
 * Adds a second special button with its own cooldown to a character that also carries
 * movementnaruto. Clicking the button while its timer is 0 blocks movement clicks, shows the
 * target marker and spawns target1 at the player's ground position. One second later it spawns
 * fumaca and launches rasenshuriken from the object named Target(Clone). While anim is set, Update
 * crossfades KatonJutsuPose and zeroes naruto's moveSpeed every frame.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class shadowcloneattack : MonoBehaviour 
{
	public GameObject player;
	public GameObject fumaca;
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
	public float cooldown2 = 5;
	
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	
	
	
	void Start () 
	{
		
		
		// Found by their clone names, so these HUD objects must already exist when Start runs.
		timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
		
		BotaoEspecial2 =  GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
		
		
		animation["KatonJutsuPose"].layer = 1;
		
		
		
		player = GameObject.FindGameObjectWithTag("Player");
		
		
	}
	
	// Update is called once per frame
	void Update() 
	{
		//Timer
		
		if(attackTimer2 == 0)
		{
			cor2 = new Color (aa,aaa,aaaa,aaaaa);
			
			timermagiaMadara.active = false;
			
			
		}
		
		
		
		if (attackTimer2 > 0) 
		{
			
			timermagiaMadara.active = true;
			timermagiaMadara.text = attackTimer2.ToString("0");
			
			
			cor2 = new Color (0.5f,0.5f,0.5f, 0.2F);
			
			attackTimer2 -= Time.deltaTime;
			
			
			if (attackTimer2 <= 0)
			{
				attackTimer2 = 0;
			}
			
			
			
			
		}
		
		BotaoEspecial2.guiTexture.color = cor2;
		
		
		movementnaruto naruto;
		naruto = (movementnaruto)GetComponent(typeof(movementnaruto));
		
		
		
		// Looked up again every frame; rasenShuriken reads it a second after the click and expects
		// an object with this name to exist by then.
		target2 = GameObject.Find("Target(Clone)");
		
		
		if(anim)
		{
			
			
			animation.CrossFade("KatonJutsuPose");
			naruto.moveSpeed = 0;
		}
		
		
		
		///
		///
		///
		///Magias
		///
		///
		
		
		if(Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
		{
			naruto.TocandoGUIs();
			
			StartCoroutine(naruto.Ativaralvo());
			
			targets();
			
			StartCoroutine(rasenShuriken());
			
			
		}
		
		
	}
	
	
	
	
	
	public void targets()
	{
		
		
		anim = true;
		
		
		Instantiate(target1, new Vector3(player.transform.position.x,0,player.transform.position.z) , player.transform.rotation);
		
	}
	
	
	public IEnumerator rasenShuriken()
	{
		
		// The cooldown starts immediately, so clicks during the one-second wait fail the
		// attackTimer2 == 0 check.
		attackTimer2 = cooldown2;
		
		
		yield return new WaitForSeconds(1);
		
		Instantiate(fumaca, transform.position, transform.rotation);
		
		
		
		
		
		GameObject clone1 = (GameObject)Instantiate(rasenshuriken, new Vector3( target2.transform.position.x,1,target2.transform.position.z),target2.transform.rotation);
		// Spawns the projectile at height 1 with target2's rotation and pushes it with a force of
		// 4000 along that facing.
		clone1.rigidbody.AddForce(clone1.transform.forward * 4000);
		
		
		yield return new WaitForSeconds(0.5f);
		
		anim = false;
	}
	
	
	
}
