/*
 * Runs a cooldown-gated special attack for the selected character. Start spawns the timer display
 * prefab and caches the timer text, the selected index from PlayerPrefs and the object tagged
 * Player. Each Update finds the BotaoEspecial texture, greys it and shows a countdown while
 * attackTimer is above zero. When playerselecionado is 3 or 4 and the button is clicked at a zero
 * timer, targets spawns target1 under the player and sets anim, which makes Update zero that
 * character's moveSpeed and cross-fade KatonJutsuPose. Meanwhile rasenShuriken starts the cooldown
 * and, one second later, launches a rasenshuriken clone from the object named Target(Clone).
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Amaterasu : MonoBehaviour
{


    /// <summary>
    /// Only the values 3 and 4 give the button an effect in Update.
    /// </summary>
    public int playerselecionado;

    public GameObject player;
    public GameObject target1;
    public GameObject target2;

    public bool anim;
	public GameObject  rasenshuriken;

    public GUITexture BotaoEspecial;

    public Color cor;
	public float attackTimer;
    public float cooldown = 5.0f;

    public float aa;
    public float aaa;
    public float aaaa;
    public float aaaaa;
	
    public  GUIText timermagia;

    public GameObject timermagiagb;

    // Use this for initialization

    public void Start()
    {
        Instantiate(timermagiagb, new Vector3(0.9191992f, 0.5113024f, 0.9975295f), transform.rotation);

        timermagia = GameObject.FindGameObjectWithTag("timermagia").guiText;
        playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");

        animation["KatonJutsuPose"].layer = 1;
        player = GameObject.FindGameObjectWithTag("Player");

    }

    // Update is called once per frame

    public void Update()
    {

        BotaoEspecial = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
        // attackTimer is clamped to exactly 0 below, so this equality holds once the countdown
        // ends; cor then takes the four inspector floats as red, green, blue and alpha.
        if (attackTimer == 0)
        {
            cor = new Color(aa, aaa, aaaa, aaaaa);
            timermagia.active = false;

        }
        
    	if(attackTimer >0)	
    	{ 
    		timermagia.active = true;
    		timermagia.text = attackTimer.ToString("0");
    		cor = new Color( 0.5F, 0.5F, 0.5F, 0.2f );
    		attackTimer -= Time.deltaTime ;
            if (attackTimer < 0)
                attackTimer = 0;
    	}
    	BotaoEspecial.guiTexture.color = cor;




        if (playerselecionado == 3)
        {
            sasukemovement sasuke = (sasukemovement)GetComponent(typeof(sasukemovement));

            // rasenShuriken reads target2 one second after the click, so whatever this lookup
            // finds by then is the object the clone is spawned at.
            target2 = GameObject.Find("Target(Clone)");

            if (anim)
            {
                animation.CrossFade("KatonJutsuPose");
                sasuke.moveSpeed = 0;
            }


            if (Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition) && attackTimer == 0)
            {
                sasuke.TocandoGUIs();

                StartCoroutine(sasuke.Ativaralvo());

                targets();

                StartCoroutine(rasenShuriken());
            }

        }

        if (playerselecionado == 4)
        {
            movementnaruto naruto = (movementnaruto)GetComponent(typeof(movementnaruto));

            target2 = GameObject.Find("Target(Clone)");

            if (anim)
            {
                animation.CrossFade("KatonJutsuPose");
                naruto.moveSpeed = 0;
            }


            if (Input.GetMouseButtonDown(0) && BotaoEspecial.HitTest(Input.mousePosition) && attackTimer == 0)
            {
                naruto.TocandoGUIs();
                targets();

                StartCoroutine(rasenShuriken());
            }

        }

    }



    public void targets()
    {
        anim = true;
        Instantiate(target1, new Vector3(player.transform.position.x, 0, player.transform.position.z), player.transform.rotation);
    }


    public IEnumerator rasenShuriken()
    {
        // Setting the timer before the wait makes Update refuse further clicks during the delay,
        // as it only starts the attack at a zero timer.
        attackTimer = cooldown;
        yield return new WaitForSeconds(1);

        GameObject clone1 = Instantiate(rasenshuriken, new Vector3(target2.transform.position.x, 1, target2.transform.position.z), target2.transform.rotation) as GameObject;
        clone1.transform.rotation = player.transform.rotation;
        clone1.transform.rotation = player.transform.rotation;
        clone1.rigidbody.AddForce(clone1.transform.forward * 3000);
        yield return new WaitForSeconds(0.5f);
        anim = false;
    }

}
