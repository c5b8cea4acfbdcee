/*
 * Runs a cooldown-limited summon for characters 4 and 5. A click on the special button while
 * attackTimer is zero spawns target1 at the player's ground point. One second later it spawns
 * fumaca here plus two projectiles 14 units to either side of the "Target(Clone)" object, each
 * pushed forward. anim holds the player in KatonJutsuPose with zero moveSpeed until 1.5 seconds
 * after the click, and attackTimer tints the button and drives the countdown label.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PakkunSummoning : MonoBehaviour {

public int playerselecionado;
public GameObject player;

public GameObject fumaca;

public GameObject target1;

public GameObject target2;
public bool anim;

public GameObject rasenshuriken;
public GameObject rasenshuriken1;
public GUITexture BotaoEspecial;
public Color cor;
public float attackTimer;
public float cooldown = 5.0f;

public float aa;
public float aaa;
public float aaaa;
public float aaaaa;

public GUIText timermagia;
public GameObject timermagiagb;

 public void Start () 
 {
  		// The label prefab is spawned before the "timermagia" tag lookup that follows; button and
  		// label are then found only once.
  		Instantiate (timermagiagb , new Vector3 (0.9191992f,0.5113024f,0.9975295f), transform.rotation);
		BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
	playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");

	animation["KatonJutsuPose"].layer = 1;
 player = GameObject.FindGameObjectWithTag("Player");
}
 
 public void Update () {

if(attackTimer == 0)
{
	cor = new Color (aa, aaa, aaaa, aaaaa);
		timermagia.active = false;
}

if ( attackTimer > 0 )
{
timermagia.active = true;
timermagia.text  = attackTimer.ToString ( "0" );
cor = new Color (0.5f, 0.5f, 0.5f, 0.2f);
// With cooldown 5 the label reads "5" until about 4.5, then "4", and so on; the value clamps to 0
// after overshooting.
attackTimer -= Time.deltaTime;

if ( attackTimer < 0 ) attackTimer = 0;
}

BotaoEspecial.guiTexture.color = cor;

if (playerselecionado == 4)
{
movementnaruto script = this.GetComponent<movementnaruto>();

target2 = GameObject.Find("Target(Clone)");


 	
 	if(anim == true)
	{
				animation.CrossFade("KatonJutsuPose");
				script.moveSpeed = 0;

	
	}
	
	
if (Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition) && attackTimer == 0)
		 	{
		 		script.TocandoGUIs();
		 		 targets();
  	 		  StartCoroutine(rasenShuriken());
  	 		
		 	}
}
if (playerselecionado == 5)
{
kakashimove script2 = this.GetComponent<kakashimove>();

target2 = GameObject.Find("Target(Clone)");

if(anim == true)
	{
				animation.CrossFade("KatonJutsuPose");
				script2.moveSpeed = 0;

	
	}
	
	
if (Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition) && attackTimer == 0)
		 	{
		 		script2.TocandoGUIs();
		 		// Character 5 also starts Ativaralvo on kakashimove.
		 		StartCoroutine(script2.Ativaralvo());
		 		 targets();
  	 		  StartCoroutine(rasenShuriken());
  	 		
		 	}


}
}
 	public void targets ()
		{
				anim = true;
		 		Instantiate(target1, new Vector3(player.transform.position.x, 0, player.transform.position.z), player.transform.rotation);
		
		}
		
 	public IEnumerator rasenShuriken ()
		{
				attackTimer = cooldown;
			
			yield return new WaitForSeconds(1);
			
			Instantiate(fumaca, transform.position, transform.rotation);
			
			// Two clones at x + 14 and x - 14, height 1, both with the target's rotation and a
			// forward force of 3000, so they travel side by side.
			GameObject clone1 = (GameObject)Instantiate(rasenshuriken, new Vector3((target2.transform.position.x + 14), 1, target2.transform.position.z), target2.transform.rotation);
			clone1.rigidbody.AddForce (clone1.transform.forward * 3000);
		
			GameObject clone2 = (GameObject)Instantiate(rasenshuriken1, new Vector3((target2.transform.position.x - 14), 1, target2.transform.position.z), target2.transform.rotation);
			clone2.rigidbody.AddForce (clone2.transform.forward * 3000);
			
			
			yield return new WaitForSeconds(0.5f);
			
			anim = false;
		}
}
