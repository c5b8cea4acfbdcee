/*
 * Runs one special attack for the selected character: a screen button with a cooldown counter, a
 * ground marker and five projectiles fired one second apart. Start finds the GUI objects by name,
 * reads the stored character number and finds the Player-tagged object. Each Update first redraws
 * the cooldown display and button tint, then handles character 4 or 6. A click on the ready button
 * calls targets, which sets anim, and starts rasenShuriken, which restarts the cooldown, spawns
 * the projectiles and finally clears anim.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class SuitonSui : MonoBehaviour
{
    /// <summary>
    /// Character number read from PlayerPrefs in Start; only 4 and 6 reach the attack handling in
    /// Update, and any other value only gets the cooldown display.
    /// </summary>
    [SerializeField] public int playerselecionado;
    [SerializeField] public UnityEngine.GameObject player;
    [SerializeField] public UnityEngine.GameObject target1;
    [SerializeField] public UnityEngine.GameObject target2;
    /// <summary>
    /// True from targets until rasenShuriken ends; while set, each frame turns off the player's
    /// collider, plays the attack animation and holds move speed at 0.
    /// </summary>
    [SerializeField] public bool anim;
    [SerializeField] public UnityEngine.GameObject rasenshuriken;
    [SerializeField] public UnityEngine.GUITexture BotaoEspecial2;
    [SerializeField] public UnityEngine.GameObject BotaoEspecial2gb;
    [SerializeField] public UnityEngine.GUIText timermagiaMadara;
    [SerializeField] public UnityEngine.GameObject timermagiaMadaragb;
    /// <summary>
    /// Button tint written every frame: the colour built from aa, aaa, aaaa, aaaaa (as red, green,
    /// blue, alpha) when ready, or translucent grey while cooling down.
    /// </summary>
    [SerializeField] public UnityEngine.Color cor2;
    /// <summary>
    /// Seconds left before the attack can be used again; the button only accepts clicks when this
    /// is exactly 0.
    /// </summary>
    [SerializeField] public float attackTimer2;
    [SerializeField] public float cooldown2;
    [SerializeField] public float aa;
    [SerializeField] public float aaa;
    [SerializeField] public float aaaa;
    [SerializeField] public float aaaaa;

    public SuitonSui()
    {
        // Default cooldown of 5 seconds, copied into attackTimer2 when an attack starts.
        this.cooldown2 = 5;
    }

    public virtual void Start()
    {
        // Both lookups use exact object names; if either object is absent, Start throws here.
        this.timermagiaMadara = UnityEngine.GameObject.Find("TimermagiaMadara(Clone)").guiText;
        this.BotaoEspecial2 = UnityEngine.GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
        this.playerselecionado = UnityEngine.PlayerPrefs.GetInt("NumPlayerSelecionado");
        this.animation["mizudeppou"].layer = 1;
        this.player = UnityEngine.GameObject.FindGameObjectWithTag("Player");
    }

    public virtual void Update()
    {
        // Turned back on every frame, so the collider is off only in frames where anim is still
        // set.
        this.player.collider.enabled = true;
        if (attackTimer2 == 0)
        {
            this.cor2 = new UnityEngine.Color(this.aa, this.aaa, this.aaaa, this.aaaaa);
            this.timermagiaMadara.active = false;
        }
        if (! (attackTimer2 <= 0))
        {
            this.timermagiaMadara.active = true;
            // The "0" format rounds to a whole number, so 4.6 seconds left shows as "5".
            this.timermagiaMadara.text = this.attackTimer2.ToString("0");
            this.cor2 = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
            this.attackTimer2 -= UnityEngine.Time.deltaTime;
            // The clamp keeps the ready test reachable: a slightly negative timer would fail both
            // the == 0 and > 0 branches, leaving the button grey and clicks blocked.
            if (! (attackTimer2 >= 0))
                this.attackTimer2 = 0;
        }
        this.BotaoEspecial2.guiTexture.color = this.cor2;
        if (playerselecionado == 4)
        {
            movementnaruto movenaru = (movementnaruto) GetComponent(typeof(movementnaruto));
            // Found again every frame, so rasenShuriken aims at whichever object has this name
            // when each projectile spawns.
            this.target2 = UnityEngine.GameObject.Find("Target(Clone)");
            if (this.anim)
            {
                this.player.collider.enabled = false;
                this.animation.Play("mizudeppou");
                movenaru.moveSpeed = 0;
            }
            // A click counts only on the frame the left button goes down, inside the button's
            // screen area, with the cooldown at exactly 0.
            if (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(
                    UnityEngine.Input.mousePosition) && attackTimer2 == 0)
            {
                movenaru.TocandoGUIs();
                this.targets();
                this.StartCoroutine(rasenShuriken());
            }
        }
        if (playerselecionado == 6)
        {
            tobiramamove tobimove = (tobiramamove) GetComponent(typeof(tobiramamove));
            this.target2 = UnityEngine.GameObject.Find("Target(Clone)");
            if (this.anim)
            {
                this.player.collider.enabled = false;
                this.animation.Play("mizudeppou");
                // Character 6 plays the same animation at 1.5 times speed.
                this.animation["mizudeppou"].speed = 1.5f;
                tobimove.moveSpeed = 0;
            }
            if (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(
                    UnityEngine.Input.mousePosition) && attackTimer2 == 0)
            {
                tobimove.TocandoGUIs();
                // Five Ativaralvo coroutines are started on the movement component before targets
                // and the projectiles.
                this.StartCoroutine(tobimove.Ativaralvo());
                this.StartCoroutine(tobimove.Ativaralvo());
                this.StartCoroutine(tobimove.Ativaralvo());
                this.StartCoroutine(tobimove.Ativaralvo());
                this.StartCoroutine(tobimove.Ativaralvo());
                this.targets();
                this.StartCoroutine(rasenShuriken());
            }
        }
    }

    public virtual void targets()
    {
        this.anim = true;
        // The marker sits at the player's x and z with y forced to 0, using the player's rotation.
        UnityEngine.Object.Instantiate(this.target1, new UnityEngine.Vector3(this.player.transform.position.x,0,
            this.player.transform.position.z), this.player.transform.rotation);
    }

    public virtual IEnumerator rasenShuriken()
    {
        // Set before the first wait, so the next Update already sees a nonzero timer and ignores
        // more clicks.
        this.attackTimer2 = this.cooldown2;
        yield return new UnityEngine.WaitForSeconds(1);
        // Each projectile spawns 5 units up at the target's x and z, facing the target's
        // direction.
        UnityEngine.GameObject clone1 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.rasenshuriken,
            new UnityEngine.Vector3(this.target2.transform.position.x,5f,this.target2.transform.position.z),
            this.target2.transform.rotation);
        // A force of 13000 along the clone's forward axis launches it; this needs a Rigidbody on
        // the rasenshuriken prefab.
        clone1.rigidbody.AddForce(clone1.transform.forward * 13000);
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.GameObject clone2 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.rasenshuriken,
            new UnityEngine.Vector3(this.target2.transform.position.x,5f,this.target2.transform.position.z),
            this.target2.transform.rotation);
        clone2.rigidbody.AddForce(clone2.transform.forward * 13000);
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.GameObject clone3 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.rasenshuriken,
            new UnityEngine.Vector3(this.target2.transform.position.x,5f,this.target2.transform.position.z),
            this.target2.transform.rotation);
        clone3.rigidbody.AddForce(clone3.transform.forward * 13000);
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.GameObject clone4 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.rasenshuriken,
            new UnityEngine.Vector3(this.target2.transform.position.x,5f,this.target2.transform.position.z),
            this.target2.transform.rotation);
        clone4.rigidbody.AddForce(clone4.transform.forward * 13000);
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.GameObject clone5 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.rasenshuriken,
            new UnityEngine.Vector3(this.target2.transform.position.x,5f,this.target2.transform.position.z),
            this.target2.transform.rotation);
        clone5.rigidbody.AddForce(clone5.transform.forward * 13000);
        // Five one-second waits plus 0.3 seconds put anim's reset about 5.3 seconds after the
        // click, just after the 5-second cooldown ends.
        yield return new UnityEngine.WaitForSeconds(0.3f);
        this.anim = false;
    }
}
