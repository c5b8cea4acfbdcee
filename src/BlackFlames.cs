/*
 * Runs a timed special attack started from an on-screen button, with one branch per value of
 * playerselecionado, which Start reads from PlayerPrefs and which also picks the movement
 * component to freeze. A click on BotaoEspecial2 while attackTimer2 is zero calls targets and
 * starts rasenShuriken. That coroutine raises anim and then anim1 in timed stages, and Update
 * reads both flags every frame to play animations, stop the mover, disable the player's collider
 * and pin target2 to the bone. attackTimer2 is the shared cooldown: rasenShuriken sets it, and
 * Update counts it down and greys the button until it reaches zero. Branch 8 also spends
 * blackflamescontador, which blackflamescontadorAdd refills.
 */
using System.Collections;
using UnityEngine;

public class BlackFlames : MonoBehaviour
{
    public int playerselecionado;

    public int blackflamescontador;

    public GameObject player;
    public GameObject bone;
    public GameObject target1;
    public GameObject target2;

    public bool anim;
    public bool anim1;

    public GameObject rasenshuriken;
    public GameObject rasenshuriken1;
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

    void Awake()
    {
        // Layer 2 lets this clip take weight over clips playing on lower layers instead of being
        // replaced by them.
        animation ["GenjutsuBlackFlamesDisparar"].layer = 2;
    }

    // Use this for initialization
    private void Start()
    {
        // The prefab must be spawned before the Find on the next line, which looks it up by its
        // clone name; SegundoBotaoEspecial(Clone) must already exist, or Update fails on the
        // button.
        Instantiate(
            timermagiaMadaragb,
            new Vector3(0.9191992f, 0.2815399f, 0.9975295f),
            transform.rotation);
        timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
        BotaoEspecial2 = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
        playerselecionado = PlayerPrefs.GetInt("NumPlayerSelecionado");
        bone = GameObject.Find("ORG-hand_R");
        player = GameObject.FindGameObjectWithTag("Player");
        blackflamescontador = 5;
    }

    // Update is called once per frame
    private void Update()
    {
        // This runs for every selection; branches 3 to 5 then call Play("LightBlade") in the same
        // frame.
        if (anim1 == true)
        {
            animation.CrossFade("GenjutsuBlackFlamesDisparar");
        }
        // Leaving the x range of -270 to 270, or going below z -330, clears both flags each frame,
        // but a running rasenShuriken still spawns its projectile.
        if (player.transform.position.x > 270)
        {
            anim = false;
            anim1 = false;
        }
        if (player.transform.position.x < -270)
        {
            anim = false;
            anim1 = false;
        }
        if (player.transform.position.z < -330)
        {
            anim = false;
            anim1 = false;
        }
        if (player.transform.position.x > 280)
        {
            anim = false;
            anim1 = false;
        }
        // The exact test against zero works because the countdown below clamps to 0 and never
        // stops at a small negative value.
        if (attackTimer2 == 0)
        {
            cor2 = new Color(aa, aaa, aaaa, aaaaa);
            timermagiaMadara.active = false;
        }
        // With cooldown2 = 5 the button stays grey for about 5 seconds; on the frame the timer
        // drops below zero it is clamped, and the next frame restores cor2 from the aa to aaaaa
        // fields.
        if (attackTimer2 > 0)
        {
            cor2 = new Color(0.5f, 0.5f, 0.5f, 0.1f);
            attackTimer2 -= Time.deltaTime;
            if (attackTimer2 < 0)
                attackTimer2 = 0;
        }
        BotaoEspecial2.guiTexture.color = cor2;
        if (playerselecionado == 3)
        {
            sasukemovement sasuke = (sasukemovement)GetComponent(typeof(sasukemovement));
            // Looked up by name every frame, so it follows whichever Target(Clone) currently
            // exists.
            target2 = GameObject.Find("Target(Clone)");
            if (anim)
            {
                animation.CrossFade("LightBladeCharge");
                sasuke.moveSpeed = 0;
                player.collider.enabled = false;
            }
            if (anim1)
            {
                // Copies the bone's x and z onto target2 but keeps its own y, then copies the
                // rotation, so the projectile later spawns under the bone and faces its way.
                Vector3 vec = target2.transform.position;
                vec.x = bone.transform.position.x;
                target2.transform.position = vec;
                Vector3 vec1 = target2.transform.position;
                vec1.z = bone.transform.position.z;
                target2.transform.position = vec1;
                target2.transform.rotation = bone.transform.rotation;
                player.collider.enabled = false;
                animation.Play("LightBlade");
                // anim1 stays true for about 1.1 seconds per attack, so at 500 units per second
                // this moves roughly 550 units forward in local space; the 130 used by other
                // branches gives about 143.
                transform.Translate(Vector3.forward * Time.deltaTime * 500);
                sasuke.moveSpeed = 0;
            }
            // rasenShuriken sets attackTimer2 before its first yield, so the zero check blocks a
            // second trigger right after this one.
            if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
            {
                sasuke.TocandoGUIs();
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
                animation.CrossFade("LightBladeCharge");
                naruto.moveSpeed = 0;
                player.collider.enabled = false;
            }
            if (anim1)
            {
                Vector3 vec = target2.transform.position;
                vec.x = bone.transform.position.x;
                target2.transform.position = vec;
                Vector3 vec1 = target2.transform.position;
                vec1.z = bone.transform.position.z;
                target2.transform.position = vec1;
                target2.transform.rotation = bone.transform.rotation;
                player.collider.enabled = false;
                animation.Play("LightBlade");
                transform.Translate(Vector3.forward * Time.deltaTime * 130);
                naruto.moveSpeed = 0;
            }
            if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
            {
                naruto.TocandoGUIs();
                targets();
                StartCoroutine(rasenShuriken());
            }
        }
        if (playerselecionado == 5)
        {
            kakashimove kakashi = (kakashimove)GetComponent(typeof(kakashimove));
            target2 = GameObject.Find("Target(Clone)");
            if (anim)
            {
                animation.CrossFade("LightBladeCharge");
                kakashi.moveSpeed = 0;
                player.collider.enabled = false;
            }
            if (anim1)
            {
                Vector3 vec = target2.transform.position;
                vec.x = bone.transform.position.x;
                target2.transform.position = vec;
                Vector3 vec1 = target2.transform.position;
                vec1.z = bone.transform.position.z;
                target2.transform.position = vec1;
                target2.transform.rotation = bone.transform.rotation;
                player.collider.enabled = false;
                animation.Play("LightBlade");
                transform.Translate(Vector3.forward * Time.deltaTime * 130);
                kakashi.moveSpeed = 0;
            }
            if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0)
            {
                kakashi.TocandoGUIs();
                targets();
                StartCoroutine(rasenShuriken());
            }
        }
        if (playerselecionado == 8)
        {
            itachiMovement itachi = (itachiMovement)GetComponent(typeof(itachiMovement));
            target2 = GameObject.Find("Target(Clone)");
            if (anim)
            {
                itachi.moveSpeed = 0;
                player.collider.enabled = false;
            }
            if (anim1)
            {
                Vector3 vec = target2.transform.position;
                vec.x = bone.transform.position.x;
                target2.transform.position = vec;
                Vector3 vec1 = target2.transform.position;
                vec1.z = bone.transform.position.z;
                target2.transform.position = vec1;
                target2.transform.rotation = bone.transform.rotation;
                player.collider.enabled = false;
            }
            // Called on every frame in which anim1 is false, not only once when the attack ends.
            if (!anim1)
                itachi.invisioff();
            // Each use costs one of five charges; after five, only blackflamescontadorAdd or a new
            // Start makes the button work again.
            if (Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(Input.mousePosition) && attackTimer2 == 0 &&
                blackflamescontador > 0)
            {
                itachi.TocandoGUIs();
                StartCoroutine(itachi.Ativaralvo());
                blackflamescontador -= 1;
                targets();
                StartCoroutine(rasenShuriken());
            }
        }
    }

    /// <summary>
    /// Setting anim makes the next Update play the charge clip and freeze movement; the spawned
    /// object sits at height 5 under the player.
    /// </summary>
    public void targets()
    {
        //animation
        anim = true;
        Instantiate(target1, new Vector3(player.transform.position.x, 5, player.transform.position.z), player.transform.rotation);
    }

    /// <summary>
    /// Timeline from the click: cooldown starts at 0 s, anim1 turns on at 1 s, the projectile
    /// spawns and anim clears at 2 s, and anim1 clears about one frame plus 0.1 s later.
    /// </summary>
    public IEnumerator rasenShuriken()
    {
        attackTimer2 = cooldown2;
        yield return new WaitForSeconds(1);
        anim1 = true;

        yield return new WaitForSeconds(1);
        // Uses target2 as it stands at that moment, after a second of being pinned to the bone by
        // Update.
        var clone = (GameObject)Instantiate(rasenshuriken1, new Vector3(target2.transform.position.x, 5, target2.transform.position.z), target2.transform.rotation);
        clone.rigidbody.AddForce(clone.transform.forward * 5000);
        anim = false;
        yield return new WaitForSeconds(0);
        yield return new WaitForSeconds(0.1f);
        anim1 = false;
    }

    /// <summary>
    /// Resets to the same value Start gives, not an increment.
    /// </summary>
    public void blackflamescontadorAdd()
    {
        blackflamescontador = 5;
    }
}
