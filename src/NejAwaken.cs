/*
 * Runs a cooldown-gated special attack behind an on-screen button. A click on the button while
 * attackTimer2 is zero spawns target1 above the player and starts katonendancabelo. That coroutine
 * sets the cooldown and, after 0.6 seconds, spawns rasenshuriken at the Target(Clone) object. Each
 * frame Update counts the timer down, shows it as text and greys the button. Through anim and
 * anim1, Update also sets NejMovement's moveSpeed. Start must run before Update, because Update
 * reads the GUI objects that Start finds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NejAwaken : MonoBehaviour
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
	
	playerselecionado = 5;
	bone = GameObject.Find("ORG-hand_R");
	player = GameObject.FindGameObjectWithTag("Player");
    }
    
void Update () 
{
	     // An exact zero means ready: the button takes the aa..aaaaa colour and the countdown text
	     // is hidden.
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
        // The clamp is needed because the ready checks use exact equality; e.g. 0.01 minus a 0.016
        // frame gives -0.006, which becomes 0.
        if ( attackTimer2 < 0 ) attackTimer2 = 0; 
    }
    
        	
	BotaoEspecial2.guiTexture.color= cor2;
       if (anim==true)
       {
       animation.CrossFade("NejAtkinvestida");
       animation["NejAtkinvestida"].speed=3;
       }
      
		NejMovement nejscript = (NejMovement)GetComponent(typeof(NejMovement));
		// This is looked up again every frame, and the coroutine later spawns at whatever it held
		// last.
		target2 = GameObject.Find("Target(Clone)");
		if (anim==true)
		{
		nejscript.moveSpeed= 0.7f;
		}
		
		if (anim1 == true)
		{
			transform.Translate (Vector3.forward * Time.deltaTime * 150);
			nejscript.moveSpeed= 0;
		}
		
		// The click counts only when it lands on the button and the cooldown has fully run out.
		if ((Input.GetMouseButtonDown(0)) && (BotaoEspecial2.HitTest(Input.mousePosition))&& attackTimer2 == 0 )
 		   {	
 		   		nejscript.TocandoGUIs();
 		   		targets();
 		   		
 				StartCoroutine(katonendancabelo());
 		   }
}
    
    void targets()
{ 
 anim = true;
	Instantiate (target1,new Vector3 (player.transform.position.x, 5, player.transform.position.z), player.transform.rotation);
}
 
 IEnumerator katonendancabelo (){
 // Setting the timer first blocks further clicks for cooldown2 seconds, 5 by default.
 attackTimer2 = cooldown2;
	anim = true;
	
	yield return new WaitForSeconds(0.6f);
	GameObject clone1;
	
	clone1 = (GameObject)Instantiate(rasenshuriken, target2.transform.position, target2.transform.rotation);	

	anim = false;
 }
    
}
