/*
 * Runs a cooldown-limited special for the characters selected as 4 or 5. A click on the second
 * special button while attackTimer2 is zero spawns target1 at the player's ground point, and
 * rasenShuriken spawns rasenshuriken at the "Target(Clone)" object one second later. While anim is
 * set the player is held in KatonJutsuPose with zero moveSpeed, and while anim1 is set the
 * player's collider is off. Going past the x or z bounds in Update clears both flags early, and
 * attackTimer2 greys the button and drives the countdown label.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Kamui : MonoBehaviour {

public int playerselecionado;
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
public float attackTimer2;
public float cooldown2 = 5.0f;

public float aa;
public float aaa;
public float aaaa;
public float aaaaa;


 public void Start () 
 {
// Label and button are looked up once by their clone names, so both must already exist in the
// scene when Start runs.
timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText; 

BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");

animation["KatonJutsuPose"].layer = 1;
 player = GameObject.FindGameObjectWithTag("Player");

}
 
 public void Update () {
 
// Re-enabled every frame, so the collider is off only in frames where anim1 is still set further
// down.
player.collider.enabled = true;
 
 if(player.transform.position.x  > 270 )
 	{
 		anim = false;
 		anim1 = false;
 	}
 	if(player.transform.position.x  < -270 )
 	{
 		anim = false;
 		anim1 = false;
 	}
 	if(player.transform.position.z  < -315 )
 	{
 		anim = false;
 		anim1 = false;
 	}
 	if(player.transform.position.x  > 280 )
 	{
 		anim = false;
 		anim1 = false;
 	}
 	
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
// Counts down by frame time and clamps at zero; clicks need exactly zero. With cooldown2 = 5 the
// label reads "5" until about 4.5, then "4", and so on.
attackTimer2 -= Time.deltaTime;

if ( attackTimer2 < 0 ) attackTimer2 = 0;
}

BotaoEspecial2.guiTexture.color = cor2;


if (playerselecionado == 4)
{
movementnaruto script2 = this.GetComponent<movementnaruto>();

// Looked up by name every frame; rasenShuriken reads this object's position after its one-second
// wait.
target2 = GameObject.Find("Target(Clone)");

	if(anim1 == true)
	{
	player.collider.enabled = false;
	}
	
	if(anim == true)
	{
				animation.Play("KatonJutsuPose");
				script2.moveSpeed = 0;

	
	}
	
	
if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
		 	{
		 		script2.TocandoGUIs();
		 		 targets();
  			    StartCoroutine(rasenShuriken());
  			   
		 	}
}

if (playerselecionado == 5)
{
kakashimove script3 = this.GetComponent<kakashimove>();

target2 = GameObject.Find("Target(Clone)");


if(anim1 == true)
	{
	player.collider.enabled = false;
	}
	
	if(anim == true)
	{
				animation.Play("KatonJutsuPose");
				script3.moveSpeed = 0;

	
	}
	
	
if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
		 	{
		 		script3.TocandoGUIs();
		 		 targets();
  			    StartCoroutine(rasenShuriken());
  			   
		 	}


}
//fim do kakashi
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
			anim1 = true;
			GameObject clone1 = (GameObject)Instantiate(rasenshuriken, new Vector3(target2.transform.position.x, 0, target2.transform.position.z), target2.transform.rotation);
				
			
			yield return new WaitForSeconds(0.5f);
			
			anim = false;

			// anim1, and so the disabled player collider, lasts 10 seconds after the pose ends,
			// 11.5 seconds from the click.
			yield return new WaitForSeconds(10);
			
			anim1 = false;

			
		}
}
