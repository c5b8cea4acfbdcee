/*
 * Runs a cooldown-limited special for characters 3 and 4. A click on the second special button
 * while attackTimer2 is zero spawns target1 at the player's ground point. After one second it
 * spawns rasenshuriken at the "Target(Clone)" object, turned to the player's rotation. While anim
 * is set, collisions between layer 20 and layers 10 and 21 are ignored, 8 seconds from the click,
 * and attackTimer2 drives the button tint and countdown label.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class susanoochild : MonoBehaviour {

public int playerselecionado;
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
public float cooldown2 = 5.0f;

public float aa;
public float aaa;
public float aaaa;
public float aaaaa;
 


 public void Start () 
 {
timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 

BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
	playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");

	animation["KatonJutsuPose"].layer = 1;
 	player = GameObject.FindGameObjectWithTag("Player");
}
 
 public void Update () {

 // This reset must run before the anim checks below, or the ignore would stay in force after anim
 // clears.
 Physics.IgnoreLayerCollision( 20, 21 , false);
Physics.IgnoreLayerCollision( 20, 10 , false);

if(attackTimer2 == 0)
{
	cor2 = new Color (aa, aaa, aaaa, aaaaa);
		timermagiaMadara.active = false;
}

if ( attackTimer2 > 0 )
{
timermagiaMadara.active = true;
timermagiaMadara.text  = attackTimer2.ToString ( "0" );
cor2 = new Color (0.5f, 0.5f, 0.5f, 0.2f);
attackTimer2 -= Time.deltaTime;

// Clamped so the == 0 tests for the idle color and for new clicks are reached.
if ( attackTimer2 < 0 ) attackTimer2 = 0;
}

BotaoEspecial2.guiTexture.color = cor2;


if (playerselecionado == 3)
{
sasukemovement script = this.GetComponent<sasukemovement>();

target2 = GameObject.Find("Target(Clone)");

// Re-applied every frame while anim is set, since the reset at the top of Update lifts it again.
if(anim == true)
{
Physics.IgnoreLayerCollision( 20, 10 , true);
Physics.IgnoreLayerCollision( 20, 21 , true);

}

if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
		 	{
		 		script.TocandoGUIs();
		 		 targets();
  	 		  StartCoroutine(rasenShuriken());
		 	}

}

if (playerselecionado == 4)
{
movementnaruto script2 = this.GetComponent<movementnaruto>();

target2 = GameObject.Find("Target(Clone)");

if(anim == true)
{
Physics.IgnoreLayerCollision( 20, 10 , true);
Physics.IgnoreLayerCollision( 20, 21 , true);

}

if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
		 	{
		 		script2.TocandoGUIs();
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
				attackTimer2 = cooldown2;
			
			yield return new WaitForSeconds(1);

			GameObject clone1 = (GameObject)Instantiate(rasenshuriken, new Vector3(target2.transform.position.x, 1, target2.transform.position.z), target2.transform.rotation);
			// The clone takes the player's facing rather than the target's.
			clone1.transform.rotation = player.transform.rotation;

			clone1.transform.rotation = player.transform.rotation;
		
			
		
			// anim, and with it the collision ignore, lasts 7 seconds after the spawn.
			yield return new WaitForSeconds(7);
			
			anim = false;
		}
}
