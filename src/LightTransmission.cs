/*
 * Runs a cooldown-limited special for characters 4 and 5. A click on the "BotaoEspecial" button
 * while attackTimer is zero spawns target1 at the player's ground point. One second later the
 * coroutine spawns fumaca at this object and launches rasenshuriken from the "Target(Clone)"
 * object with a forward push. For the first 1.5 seconds anim cross-fades the player into
 * KatonJutsuPose and zeroes moveSpeed every frame, while attackTimer drives the button tint and
 * the countdown label.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LightTransmission : MonoBehaviour {

public int playerselecionado;
public GameObject player;

public GameObject fumaca;

public GameObject target1;

public GameObject target2;
public bool anim;

public GameObject rasenshuriken;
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
 		// The timer object is spawned once at a fixed position, then its text is kept from here on.
 		Instantiate (timermagiagb , new Vector3 (0.9191992f,0.5113024f,0.9975295f), transform.rotation);
		timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;

	playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");

	animation["KatonJutsuPose"].layer = 1;
 player = GameObject.FindGameObjectWithTag("Player");
}
 
 public void Update () {
// The button is looked up by tag every frame; the timer text, hidden while idle, is kept from Start.
BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;

if(attackTimer == 0)
{
	// While idle, the button takes the color built from aa, aaa, aaaa and aaaaa; while cooling
	// down it turns translucent grey.
	cor = new Color (aa, aaa, aaaa, aaaaa);
		timermagia.active = false;
}

if ( attackTimer > 0 )
{
timermagia.active = true;
timermagia.text  = attackTimer.ToString ( "0" );
cor = new Color (0.5f, 0.5f, 0.5f, 0.2f);
attackTimer -= Time.deltaTime;

// Clamping keeps the == 0 tests for idle state and for clicks reachable once the decrement
// overshoots.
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
		 		// For character 5, Ativaralvo on kakashimove is started as well, before targets.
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
			
			// Spawned at height 1 with the target's rotation, then pushed once along its own
			// forward axis with a force of 7000.
			GameObject clone1 = (GameObject)Instantiate(rasenshuriken, new Vector3(target2.transform.position.x, 1, target2.transform.position.z), target2.transform.rotation);
			clone1.rigidbody.AddForce (clone1.transform.forward * 7000);
		
			
			
			yield return new WaitForSeconds(0.5f);
			
			// Clearing anim 1.5 seconds after the click lets Update stop forcing the pose and zero
			// speed.
			anim = false;
		}
}
