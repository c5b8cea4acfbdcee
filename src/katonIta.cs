/*
 * Same cooldown button as the other attack scripts, but it reads the selected player number from
 * PlayerPrefs and handles input and movement changes only for player 8, through itachiMovement. A
 * click starts Ativaralvo, spawns target1 and runs katonendancabelo. After 1.2 seconds that
 * coroutine fires five rasenshuriken from targetkaton1 to targetkaton5, 0.2 seconds apart, each
 * pushed along its own forward axis with force 5000. While anim1 is true, target2 follows the hand
 * bone and the object is pushed forward.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class katonIta : MonoBehaviour
{
	public int playerselecionado;
	public GameObject player;
	public GameObject bone;
	public GameObject targetkaton1;
	public GameObject targetkaton2;
	public GameObject targetkaton3;
	public GameObject targetkaton4;
	public GameObject targetkaton5;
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
 
void Start()
{
	Instantiate (BotaoEspecial2gb,new Vector3 (0.9491805f,0.3f,0), transform.rotation);
	Instantiate(timermagiaMadaragb, new Vector3(0.9191992f,0.2815399f,0.9975295f), transform.rotation);
	timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
	BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
	// GetInt returns 0 when the key is absent, so without a saved selection the player-8 branch
	// never runs.
	playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");
	bone = GameObject.Find("ORG-hand_R");
	player = GameObject.FindGameObjectWithTag("Player");
    }
    
void Update () 
{
	if ( attackTimer2 == 0 )
	{
	cor2 = new Color(aa,aaa,aaaa,aaaaa);//voltar ao normal
	timermagiaMadara.active = false;
	}
	
	if ( attackTimer2 > 0 ) {
        timermagiaMadara.active = true;
	    timermagiaMadara.text = attackTimer2.ToString("0");
	    cor2 = new Color(0.5f,0.5f,0.5f,0.1f);//cinza
        attackTimer2 -= Time.deltaTime;
        // The clamp keeps the exact-zero ready checks reachable; e.g. 0.01 minus a 0.016 frame
        // gives -0.006, which becomes 0.
        if ( attackTimer2 < 0 ) attackTimer2 = 0; 
    }
          
	// The colour and the animation are applied every frame, whichever player is selected.
	BotaoEspecial2.guiTexture.color= cor2;
       if (anim==true)
       {
       animation.CrossFade("KatonJiraya");
       animation["KatonJiraya"].speed=1.3f;
     }
      if(playerselecionado == 8)
      {
		itachiMovement itachiscript = (itachiMovement)GetComponent(typeof(itachiMovement));
		target2 = GameObject.Find("Target(Clone)");
		if (anim==true)
		{
		itachiscript.moveSpeed= 0.7f;
		}
		
		if (anim1 == true)
		{
		// The bone's x and z are copied in two separate steps, so target2 keeps its own height.
		Vector3 targetPosition = target2.transform.position;
		targetPosition.x = bone.transform.position.x;
		target2.transform.position = targetPosition;
		targetPosition = target2.transform.position;
		targetPosition.z = bone.transform.position.z;
		target2.transform.position = targetPosition;
		target2.transform.rotation = bone.transform.rotation;
		// Scaling by Time.deltaTime makes this 150 units per second, whatever the frame rate.
		transform.Translate (Vector3.forward * Time.deltaTime * 150);
		itachiscript.moveSpeed= 0;
		}
		
		// The click counts only when it hits the button and the cooldown is exactly zero.
		if ((Input.GetMouseButtonDown(0)) && (BotaoEspecial2.HitTest(Input.mousePosition)) && attackTimer2 == 0)
 		   {	
					 itachiscript.TocandoGUIs();
					 StartCoroutine(itachiscript.Ativaralvo());
		  
 		     	targets();
 		    	StartCoroutine(katonendancabelo()); 
 		}
 	}
} 
    
  void targets()
{ 
 anim = true;
	Instantiate (target1,new Vector3 (player.transform.position.x, 5, player.transform.position.z), player.transform.rotation);
}
 
 IEnumerator katonendancabelo (){
    // The timer is set before any waiting, so repeat clicks are blocked from the first frame.
    attackTimer2= cooldown2;
	anim = true;
	
	// Timing: 1.2 + 4 × 0.2 = 2.0 seconds from click to the fifth projectile. anim stays true
	// throughout, keeping moveSpeed at 0.7.
	yield return new WaitForSeconds(1.2f);
	GameObject clone1 = (GameObject)Instantiate(rasenshuriken, targetkaton1.transform.position, targetkaton1.transform.rotation);	
	clone1.rigidbody.AddForce(clone1.transform.forward * 5000);
	
	yield return new WaitForSeconds(0.2f);
	GameObject clone2 = (GameObject)Instantiate(rasenshuriken, targetkaton2.transform.position, targetkaton2.transform.rotation);	
	clone2.rigidbody.AddForce(clone2.transform.forward * 5000);
	
	yield return new WaitForSeconds(0.2f);
	GameObject clone3 = (GameObject)Instantiate(rasenshuriken, targetkaton3.transform.position, targetkaton3.transform.rotation);	
	clone3.rigidbody.AddForce(clone3.transform.forward * 5000);
	
	yield return new WaitForSeconds(0.2f);
	GameObject clone4 = (GameObject)Instantiate(rasenshuriken, targetkaton4.transform.position, targetkaton4.transform.rotation);	
	clone4.rigidbody.AddForce(clone4.transform.forward * 5000);
	
	yield return new WaitForSeconds(0.2f);
	GameObject clone5 = (GameObject)Instantiate(rasenshuriken, targetkaton5.transform.position, targetkaton5.transform.rotation);	
	clone5.rigidbody.AddForce(clone5.transform.forward * 5000);
	
	
	// Clearing anim stops the CrossFade calls and the speed override in Update.
	anim = false;
 }
}
