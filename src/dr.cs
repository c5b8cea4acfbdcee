/*
 * Runs a special attack for the selected character: an on-screen button with a cooldown readout, a
 * charge, a dash and a burst of projectiles. Start spawns the button and timer text, finds their
 * clones by name and caches the player, the hand bone and the selected character index from
 * PlayerPrefs. Each frame, Update counts down the cooldown and tints the button. It then runs the
 * block for the selected character, which acts on the anim, anim1 and slideanim flags. A button
 * click calls targets() and starts rasenShuriken, which raises and clears those flags on a timed
 * schedule and starts Slide near its end.
 */
using System;

[Serializable]
public class dr : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Only the values 3, 4, 5 and 7 have a branch in Update. Any other value gets just the bounds
    /// and cooldown handling.
    /// </summary>
    public int playerselecionado;
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject bone;
    public UnityEngine.GameObject target1;
    public UnityEngine.GameObject target2;
    /// <summary>
    /// anim covers the charge phase, from targets() until the last projectile spawns. anim1 covers
    /// the dash phase, from one second after the click until just after the final spawn.
    /// </summary>
    public bool anim;
    public bool anim1;
    /// <summary>
    /// Set for one second by Slide. Only the branch for character 7 reads it.
    /// </summary>
    public bool slideanim;
    public UnityEngine.GameObject rasenshuriken;
    public UnityEngine.GameObject rasenshuriken1;
    public UnityEngine.GUITexture BotaoEspecial2;
    public UnityEngine.GameObject BotaoEspecial2gb;
    public UnityEngine.GUIText timermagiaMadara;
    public UnityEngine.GameObject timermagiaMadaragb;
    /// <summary>
    /// Button colour, recomputed each frame and written to the button texture at the end of the
    /// cooldown logic.
    /// </summary>
    public UnityEngine.Color cor2;
    /// <summary>
    /// Seconds left before the button can fire again. It starts at 0, so the attack is available
    /// straight away, and the click test needs it to be exactly 0.
    /// </summary>
    public float attackTimer2;
    public float cooldown2;
    /// <summary>
    /// aa, aaa, aaaa and aaaaa are the red, green, blue and alpha of the button colour while it is
    /// ready.
    /// </summary>
    public float aa;
    public float aaa;
    public float aaaa;
    public float aaaaa;

    public dr()
    {
        // Default cooldown of five seconds; a serialized inspector value replaces it.
        this.cooldown2 = 5;
    }

    public virtual void Start()
    {
        // Legacy GUITexture and GUIText objects are placed by viewport coordinates, so x and y
        // here are fractions of the screen.
        UnityEngine.Object.Instantiate(this.BotaoEspecial2gb, new UnityEngine.Vector3(0.9491805f, 0.3f, 0), base.transform.rotation);
        UnityEngine.Object.Instantiate(this.timermagiaMadaragb, new UnityEngine.Vector3(0.9191992f, 0.2815399f, 0.9975295f), base.transform.rotation);
        // Unity names instantiated copies with a "(Clone)" suffix, so these lookups only succeed
        // after the Instantiate calls above.
        this.timermagiaMadara = UnityEngine.GameObject.Find("TimermagiaMadara(Clone)").guiText;
        this.BotaoEspecial2 = UnityEngine.GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
        this.playerselecionado = UnityEngine.PlayerPrefs.GetInt("NumPlayerSelecionado");
        // The hand bone that the target is pinned to during the dash, so the projectiles follow
        // the hand.
        this.bone = UnityEngine.GameObject.Find("ORG-hand_R");
        this.player = UnityEngine.GameObject.FindGameObjectWithTag("Player");
    }

    public virtual void Update()
    {
        // Outside these limits (x above 270, x below -270, or z below -330) only the flags are
        // cleared. A running rasenShuriken keeps spawning on its schedule.
        if (!(this.player.transform.position.x <= 270))
        {
            this.anim = false;
            this.anim1 = false;
        }

        if (!(this.player.transform.position.x >= -270))
        {
            this.anim = false;
            this.anim1 = false;
        }

        if (!(this.player.transform.position.z >= -330))
        {
            this.anim = false;
            this.anim1 = false;
        }

        if (!(this.player.transform.position.x <= 280))
        {
            this.anim = false;
            this.anim1 = false;
        }

        // Re-enabled every frame. The branches below switch it off again while anim or anim1
        // holds, so the collider comes back as soon as both flags clear.
        this.player.collider.enabled = true;
        if (this.attackTimer2 == 0)
        {
            this.cor2 = new UnityEngine.Color(this.aa, this.aaa, this.aaaa, this.aaaaa);
            this.timermagiaMadara.active = false;
        }

        if (!(this.attackTimer2 <= 0))
        {
            this.timermagiaMadara.active = true;
            // The "0" format rounds, so 4.6 seconds left is shown as 5.
            this.timermagiaMadara.text = this.attackTimer2.ToString("0");
            this.cor2 = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.1f);
            this.attackTimer2 -= UnityEngine.Time.deltaTime;
            // Clamping to exactly 0 is what lets the equality tests on attackTimer2 (colour reset
            // and click gate) pass. For example, 0.01 minus a 0.016 frame would otherwise leave
            // -0.006.
            if (!(this.attackTimer2 >= 0))
            {
                this.attackTimer2 = 0;
            }
        }

        this.BotaoEspecial2.guiTexture.color = this.cor2;
        if (this.playerselecionado == 3)
        {
            sasukemovement s = (sasukemovement) this.GetComponent(typeof(sasukemovement));
            // Looked up each frame by name. The anim1 block dereferences it, so it must exist
            // while anim1 is set.
            this.target2 = UnityEngine.GameObject.Find("Target(Clone)");
            // Runs while anim is set, from targets() until the last projectile spawns.
            if (this.anim)
            {
                this.animation.CrossFade("LightBladeCharge");
                s.moveSpeed = 0;
                this.player.collider.enabled = false;
            }

            if (this.anim1)
            {
                // transform.position returns a copy, so each axis change is written back. The
                // target takes the bone's x and z but keeps its own height.
                UnityEngine.Vector3 targetPosX = this.target2.transform.position;
                targetPosX.x = this.bone.transform.position.x;
                this.target2.transform.position = targetPosX;
                UnityEngine.Vector3 targetPosZ = this.target2.transform.position;
                targetPosZ.z = this.bone.transform.position.z;
                this.target2.transform.position = targetPosZ;
                this.target2.transform.rotation = this.bone.transform.rotation;
                this.player.collider.enabled = false;
                this.animation.Play("LightBlade");
                // Moves this object forward in its local space at 500 units per second; the other
                // characters use 130 or 150.
                this.transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 500);
                s.moveSpeed = 0;
            }

            // GetMouseButtonDown is true only on the press frame, and HitTest checks the press
            // against the button's screen rectangle.
            if (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition) && this.attackTimer2 == 0)
            {
                s.TocandoGUIs();
                // targets() raises anim first. rasenShuriken then runs up to its first yield
                // during this call, so attackTimer2 is set to the cooldown in the same frame,
                // which blocks a second trigger.
                this.targets();
                this.StartCoroutine_Auto(this.rasenShuriken());
            }
        }

        if (this.playerselecionado == 4)
        {
            movementnaruto m1 = (movementnaruto) this.GetComponent(typeof(movementnaruto));
            this.target2 = UnityEngine.GameObject.Find("Target(Clone)");
            if (this.anim)
            {
                this.animation.CrossFade("LightBladeCharge");
                m1.moveSpeed = 0;
                this.player.collider.enabled = false;
            }

            if (this.anim1)
            {
                UnityEngine.Vector3 targetPosX = this.target2.transform.position;
                targetPosX.x = this.bone.transform.position.x;
                this.target2.transform.position = targetPosX;
                UnityEngine.Vector3 targetPosZ = this.target2.transform.position;
                targetPosZ.z = this.bone.transform.position.z;
                this.target2.transform.position = targetPosZ;
                this.target2.transform.rotation = this.bone.transform.rotation;
                this.player.collider.enabled = false;
                this.animation.Play("LightBlade");
                this.transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 130);
                m1.moveSpeed = 0;
            }

            if (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition) && this.attackTimer2 == 0)
            {
                m1.TocandoGUIs();
                this.targets();
                this.StartCoroutine_Auto(this.rasenShuriken());
            }
        }

        if (this.playerselecionado == 5)
        {
            kakashimove k = (kakashimove) this.GetComponent(typeof(kakashimove));
            this.target2 = UnityEngine.GameObject.Find("Target(Clone)");
            if (this.anim)
            {
                this.animation.CrossFade("LightBladeCharge");
                k.moveSpeed = 0;
                this.player.collider.enabled = false;
            }

            if (this.anim1)
            {
                UnityEngine.Vector3 targetPosX = this.target2.transform.position;
                targetPosX.x = this.bone.transform.position.x;
                this.target2.transform.position = targetPosX;
                UnityEngine.Vector3 targetPosZ = this.target2.transform.position;
                targetPosZ.z = this.bone.transform.position.z;
                this.target2.transform.position = targetPosZ;
                this.target2.transform.rotation = this.bone.transform.rotation;
                this.player.collider.enabled = false;
                this.animation.Play("LightBlade");
                this.transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 130);
                k.moveSpeed = 0;
            }

            if (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition) && this.attackTimer2 == 0)
            {
                k.TocandoGUIs();
                this.targets();
                this.StartCoroutine_Auto(this.rasenShuriken());
            }
        }

        if (this.playerselecionado == 7)
        {
            MinatMovement m = (MinatMovement) this.GetComponent(typeof(MinatMovement));
            this.target2 = UnityEngine.GameObject.Find("Target(Clone)");
            if (this.anim)
            {
                // Character 7 charges with the "slide" animation instead of LightBladeCharge.
                this.animation.CrossFade("slide");
                m.moveSpeed = 0;
                this.player.collider.enabled = false;
            }

            if (this.anim1)
            {
                UnityEngine.Vector3 targetPosX = this.target2.transform.position;
                targetPosX.x = this.bone.transform.position.x;
                this.target2.transform.position = targetPosX;
                UnityEngine.Vector3 targetPosZ = this.target2.transform.position;
                targetPosZ.z = this.bone.transform.position.z;
                this.target2.transform.position = targetPosZ;
                this.target2.transform.rotation = this.bone.transform.rotation;
                this.player.collider.enabled = false;
                this.transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 150);
                m.moveSpeed = 0;
                // Character 7 plays no dash clip. It calls invision each dash frame and invisioff
                // on every other frame.
                m.invision();
            }

            if (!this.anim1)
            {
                m.invisioff();
            }

            if (this.slideanim)
            {
                this.animation.CrossFade("slide");
            }

            // Character 7 also needs m.awakening to be false, and starts m.Ativaralvo before the
            // attack begins.
            if (!m.awakening && UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition) && this.attackTimer2 == 0)
            {
                m.TocandoGUIs();
                this.StartCoroutine_Auto(m.Ativaralvo());
                this.targets();
                this.StartCoroutine_Auto(this.rasenShuriken());
            }
        }
    }

    public virtual void targets()
    {
        this.anim = true;
        // Spawns the target prefab at the player's x and z, at height 5, facing the player's
        // direction.
        UnityEngine.Object.Instantiate(this.target1, new UnityEngine.Vector3(this.player.transform.position.x, 5, this.player.transform.position.z), this.player.transform.rotation);
    }

    public virtual System.Collections.IEnumerator rasenShuriken()
    {
        // Timeline from the click: 1.0 s dash starts with two spawns; 1.2, 1.4, 1.6, 1.8 and 2.0 s
        // alternate -30/+30; 2.2 s centre spawn and charge ends; about 2.3 s dash ends. About 2.7
        // s of the 5 s cooldown is left afterwards.
        this.attackTimer2 = this.cooldown2;
        yield return new UnityEngine.WaitForSeconds(1);
        this.anim1 = true;
        // A one-off push along the player's facing at the start of the dash.
        this.player.rigidbody.AddForce(this.player.transform.forward * 10000);
        UnityEngine.Object.Instantiate(this.rasenshuriken1, new UnityEngine.Vector3(this.target2.transform.position.x, 5, this.target2.transform.position.z), this.target2.transform.rotation);
        // Each spawn reads target2's current position. Since anim1 pins the target to the bone,
        // the spawns track the hand as the character moves.
        UnityEngine.GameObject clone1 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.rasenshuriken, new UnityEngine.Vector3(this.target2.transform.position.x + 30, 5, this.target2.transform.position.z), this.target2.transform.rotation);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Object.Instantiate(this.rasenshuriken, new UnityEngine.Vector3(this.target2.transform.position.x - 30, 5, this.target2.transform.position.z), this.target2.transform.rotation);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Object.Instantiate(this.rasenshuriken, new UnityEngine.Vector3(this.target2.transform.position.x + 30, 5, this.target2.transform.position.z), this.target2.transform.rotation);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Object.Instantiate(this.rasenshuriken, new UnityEngine.Vector3(this.target2.transform.position.x - 30, 5, this.target2.transform.position.z), this.target2.transform.rotation);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Object.Instantiate(this.rasenshuriken, new UnityEngine.Vector3(this.target2.transform.position.x + 30, 5, this.target2.transform.position.z), this.target2.transform.rotation);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Object.Instantiate(this.rasenshuriken, new UnityEngine.Vector3(this.target2.transform.position.x - 30, 5, this.target2.transform.position.z), this.target2.transform.rotation);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        // Seventh and last rasenshuriken spawn, at the target's own x.
        UnityEngine.Object.Instantiate(this.rasenshuriken, new UnityEngine.Vector3(this.target2.transform.position.x, 5, this.target2.transform.position.z), this.target2.transform.rotation);
        this.anim = false;
        this.StartCoroutine_Auto(this.Slide());
        // The zero-second wait still defers the rest by at least one frame before the 0.1 s wait.
        yield return new UnityEngine.WaitForSeconds(0);
        yield return new UnityEngine.WaitForSeconds(0.1f);
        this.anim1 = false;
        UnityEngine.Object.Destroy(clone1.gameObject);
    }

    public virtual System.Collections.IEnumerator Slide()
    {
        // Runs from about 2.2 to 3.2 seconds after the click and overlaps the end of the dash.
        this.slideanim = true;
        yield return new UnityEngine.WaitForSeconds(1);
        this.slideanim = false;
    }
}
