/*
 * Runs a player-controlled character through Unity's legacy component API. Each Update clamps
 * vida, counts down tGUI, jfTimer and attackTimer, and turns mouse or touch input into a
 * destination on a horizontal plane through the character, which it then approaches with
 * MoveTowards. Collision and trigger callbacks change vida and the three coin counters stored in
 * PlayerPrefs. They also start timed coroutines that set flags such as ataque, ATK, JFativar, JFFF
 * and awakening, which Update reads on later frames. Public methods such as MenosVida, Lentidao,
 * Liberado, invision and invisioff only change these shared flags and counters.
 */
using System;
using System.Collections;
[Serializable]
public class MinatMovement : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// While true, Update pushes the object backwards at 50 units/s, and the collider re-enable
    /// near the destination is skipped; MenosVida holds it true for 0.7 s.
    /// </summary>
    public bool hitado;
    /// <summary>
    /// Looked up by the "Player" tag in Awake; its collider is switched by MenosVida, by the
    /// awakening dash and by the distance check in Update.
    /// </summary>
    public UnityEngine.GameObject meucolisor;
    public UnityEngine.GameObject[] target;

    public UnityEngine.GameObject linespeedM;
    public UnityEngine.GameObject slashColisor;
    public UnityEngine.GameObject slashColisor1;
    public UnityEngine.GameObject rasenganColisor;
    public UnityEngine.GameObject odamaColisor;
    /// <summary>
    /// Its position and rotation are the spawn pose for slashColisor, slashColisor1, odamaColisor
    /// and several effects.
    /// </summary>
    public UnityEngine.GameObject targetrasengan;
    public bool odama;
    /// <summary>
    /// While true, Update cross-fades OdamaRasengan every frame, and the Enemy contact attack in
    /// OnCollisionEnter is skipped.
    /// </summary>
    public bool odamaanim;
    public UnityEngine.GameObject vidabarra;
    /// <summary>
    /// Clamped to 0..3 in Update after it is written to PlayerPrefs, so the saved value can be out
    /// of range for a frame: vida 2 plus a Pocao makes 12, which is saved once and then clamped to
    /// 3.
    /// </summary>
    public int vida;
    public UnityEngine.GameObject recuperaeffect;
    public UnityEngine.GameObject Derrota;
    public UnityEngine.AudioSource socosound;
    public UnityEngine.AudioSource tomanoDano;
    public UnityEngine.AudioSource Walksound;
    public UnityEngine.AudioSource soundEspecial;
    public UnityEngine.GUIText Displaydinheiro;
    /// <summary>
    /// The three counters are loaded from PlayerPrefs in Awake and written back as soon as a coin
    /// changes them; only dinheiro is shown on Displaydinheiro.
    /// </summary>
    public int dinheiro;
    public int dinheiroSilver;
    public int dinheiroSoul;
    public UnityEngine.Transform Enemy;
    public UnityEngine.Transform myTransform;
    /// <summary>
    /// Recomputed every frame after the move step; 3 is the arrival radius for both movement modes.
    /// </summary>
    public float destinationDistance;
    public UnityEngine.Vector3 destinationPosition;
    /// <summary>
    /// Also serves as a mode marker that other code compares exactly: 75 is a normal run (wSound
    /// and the Enemy attack test for it), 300 is the JF dash, 37.5 is slowed and 0 is idle.
    /// </summary>
    public float moveSpeed;
    public bool congelado;
    public UnityEngine.Transform ATK;
    public bool atkanim;
    public bool ataque;
    public bool MenosVelocidade;
    public UnityEngine.GameObject projectile;
    /// <summary>
    /// Together with nextFire, this limits Recuperacao to one vida increment per 0.01 s of
    /// Time.time.
    /// </summary>
    public float fireRate;
    private float nextFire;
    public bool meteoro;
    public UnityEngine.GameObject Mira;
    public UnityEngine.GUITexture BotaoEspecial;
    /// <summary>
    /// Applied to BotaoEspecial every frame: translucent grey while attackTimer runs, otherwise
    /// built from aa, aaa, aaaa and aaaaa as red, green, blue and alpha.
    /// </summary>
    public UnityEngine.Color cor;
    /// <summary>
    /// Set to cooldown by Awaken, MeteorosAtivar and Odamarasengan, then counted down to exactly 0
    /// by Update; the special button works only at 0.
    /// </summary>
    public float attackTimer;
    public float cooldown;
    public float aa;
    public float aaa;
    public float aaaa;
    public float aaaaa;
    public float TimerM;
    public UnityEngine.GUIText timermagia;
    /// <summary>
    /// tocandoemGUIs is true while tGUI is above 0, and every move-input branch requires it false.
    /// The starting tGUI of 3 therefore ignores move input for the first 3 s.
    /// </summary>
    public bool tocandoemGUIs;
    public float tGUI;
    public UnityEngine.GameObject JfEffect;
    public UnityEngine.GameObject hiraishieffect;
    public bool hirai;
    /// <summary>
    /// Set to 1 by each awakening move order; HiraiEffect resets it to 0, so at most one arrival
    /// effect follows each order.
    /// </summary>
    public int h;
    public bool jf;
    /// <summary>
    /// JFativar opens a 0.1 s window in which a click sets JFFF. While JFFF is set, clicks dash at
    /// 300 until jfTimer, set from jfcooldown at the end of JF, runs out.
    /// </summary>
    public bool JFativar;
    public bool JFFF;
    public float jfTimer;
    public float jfcooldown;
    /// <summary>
    /// True for 10 s after Awaken; moves then run at a fixed 500 units/s with the collider off and
    /// the minat objects hidden.
    /// </summary>
    public bool awakening;
    /// <summary>
    /// The minat objects are shown or hidden together by invisivel and by the movement blocks in
    /// Update; after an awakening arrival only minat1 is shown again.
    /// </summary>
    public UnityEngine.GameObject minat1;
    public UnityEngine.GameObject minat2;
    public UnityEngine.GameObject minat3;
    public UnityEngine.GameObject minat4;
    public UnityEngine.GameObject minat5;
    public UnityEngine.GameObject minat6;
    public UnityEngine.GameObject minat7;
    public UnityEngine.GameObject minat8;
    public UnityEngine.GameObject minat9;
    public bool invisivel;
    public UnityEngine.GameObject alvo;
    /// <summary>
    /// Update mirrors this flag onto alvo.active every frame; Ativaralvo raises it for 1 s.
    /// </summary>
    public bool alvoativ;
    /// <summary>
    /// While true, clicks on BotaoEspecial do nothing.
    /// </summary>
    public bool Cancelado;

    /// <summary>
    /// Unity replaces these starting values with any Inspector values saved for the same public
    /// fields when the component is deserialized.
    /// </summary>
    public MinatMovement()
    {
        this.fireRate = 0.01f;
        this.cooldown = 5f;
        this.tGUI = 3f;
        this.jfcooldown = 5f;
    }

    public virtual void Awake()
    {
        // In the legacy Animation component a higher layer overrides a lower one, so apper beats
        // slashM, which beats Hitado. Hitado also plays at double speed.
        base.animation["slashM"].layer = 2;
        base.animation["apper"].layer = 3;
        base.animation["Hitado"].layer = 1;
        base.animation["Hitado"].speed = 2f;
        this.meucolisor = UnityEngine.GameObject.FindGameObjectWithTag("Player");
        this.Derrota = UnityEngine.GameObject.Find("Derrota");
        this.dinheiro = UnityEngine.PlayerPrefs.GetInt("Dinheiro");
        this.dinheiroSilver = UnityEngine.PlayerPrefs.GetInt("DinheiroSilver");
        this.dinheiroSoul = UnityEngine.PlayerPrefs.GetInt("DinheiroSoul");
        this.Displaydinheiro = UnityEngine.GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
        this.ATK.active = false;
    }

    public virtual void Start()
    {
        this.meucolisor.collider.enabled = true;
        this.linespeedM.active = false;
        this.alvo.active = false;
        // The destination starts at the current position, so the character stays still until a
        // move order arrives.
        this.myTransform = base.transform;
        this.destinationPosition = this.myTransform.position;
        // FindGameObjectWithTag returns null when no object has the tag, and the .guiText and
        // .guiTexture reads would then throw.
        this.vidabarra = UnityEngine.GameObject.FindGameObjectWithTag("vidabara");
        this.timermagia = UnityEngine.GameObject.FindGameObjectWithTag("timermagia").guiText;
        this.BotaoEspecial = UnityEngine.GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
        this.Displaydinheiro = UnityEngine.GameObject.FindGameObjectWithTag("Displaydinheiro").guiText;
        this.timermagia.active = false;
    }

    /// <summary>
    /// After 1 s, sets ataque. Update then plays slashM and zeroes moveSpeed every frame until
    /// another coroutine clears the flag.
    /// </summary>
    virtual public IEnumerator Atacando()
    {
        yield return new UnityEngine.WaitForSeconds(1f);
        this.ataque = true;
    }

    public virtual void Update()
    {
        UnityEngine.PlayerPrefs.SetInt("VIDA", this.vida);
        this.target = UnityEngine.GameObject.FindGameObjectsWithTag("Enemy");
        if (this.vida > 3)
        {
            this.vida = 3;
        }
        if (this.vida < 0)
        {
            this.vida = 0;
        }
        // Runs on every frame vida stays 0, sending Perdeu again each time until the delayed
        // Destroy removes the object 0.5 s later.
        if (this.vida == 0)
        {
            this.Derrota.SendMessage("Perdeu", UnityEngine.SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Destroy(base.gameObject, 0.5f);
        }
        if (this.tGUI == 0f)
        {
            this.tocandoemGUIs = false;
        }
        // tGUI counts down to exactly 0 and is held there, so the == 0 test above can match.
        if (this.tGUI > 0f)
        {
            this.tocandoemGUIs = true;
            this.tGUI -= UnityEngine.Time.deltaTime;
            if (this.tGUI < 0f)
            {
                this.tGUI = 0f;
            }
        }
        if (this.alvoativ)
        {
            this.alvo.active = true;
        }
        if (!this.alvoativ)
        {
            this.alvo.active = false;
        }
        if (this.invisivel)
        {
            this.minat1.active = false;
            this.minat2.active = false;
            this.minat3.active = false;
            this.minat4.active = false;
            this.minat5.active = false;
            this.minat6.active = false;
            this.minat7.active = false;
            this.minat8.active = false;
            this.minat9.active = false;
        }
        if (!this.invisivel)
        {
            this.minat1.active = true;
            this.minat2.active = true;
            this.minat3.active = true;
            this.minat4.active = true;
            this.minat5.active = true;
            this.minat6.active = true;
            this.minat7.active = true;
            this.minat8.active = true;
            this.minat9.active = true;
        }
        if (this.destinationDistance < 3f)
        {
            this.destinationDistance = 0f;
        }
        if (!this.JFFF)
        {
            this.jf = false;
        }
        // jfTimer only decreases while JFFF is set; if JFFF is off, a value left by JF waits at 5
        // until the next JF dash starts.
        if (this.jfTimer > 0f && this.JFFF)
        {
            this.jfTimer -= UnityEngine.Time.deltaTime;
            this.jf = true;
            this.linespeedM.active = true;
        }
        // A step past zero, such as 0.01 - 0.016 = -0.006, resets the timer to 0 and ends the dash
        // mode.
        if (this.jfTimer < 0f)
        {
            this.jfTimer = 0f;
            this.jf = false;
            this.JFFF = false;
            this.linespeedM.active = false;
        }
        if (this.attackTimer == 0f)
        {
            this.cor = new UnityEngine.Color(this.aa, this.aaa, this.aaaa, this.aaaaa);
            this.timermagia.active = false;
        }
        // attackTimer.ToString("0") rounds, so 4.6 s left shows as "5".
        if (this.attackTimer > 0f)
        {
            this.timermagia.active = true;
            this.timermagia.text = this.attackTimer.ToString("0");
            this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
            this.attackTimer -= UnityEngine.Time.deltaTime;
            if (this.attackTimer < 0f)
            {
                this.attackTimer = 0f;
            }
        }

        this.BotaoEspecial.guiTexture.color = this.cor;
        this.Displaydinheiro.text = this.dinheiro.ToString();

        if (Cancelado == false)
        {
            // A press inside BotaoEspecial's screen rect blocks move input for 0.5 s. If no
            // cooldown is running, it plays the sound and starts Awaken, which sets attackTimer
            // back to cooldown.
            if (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial.HitTest(UnityEngine.Input.mousePosition))
            {
                this.tocandoemGUIs = true;
                this.tGUI = 0.5f;
                if (this.attackTimer == 0f)
                {
                    soundEspecial.Play();
                    this.StartCoroutine_Auto(this.Awaken());
                }
            }
        }
        if (this.hitado)
        {
            base.transform.Translate(UnityEngine.Vector3.back * UnityEngine.Time.deltaTime * 50f);
        }
        if (this.odamaanim)
        {
            base.animation.CrossFade("OdamaRasengan");
        }

        // The plane is horizontal and passes through the character. Every input branch below,
        // touch included, intersects it with this ray from Input.mousePosition.
        UnityEngine.Plane plane = new UnityEngine.Plane(UnityEngine.Vector3.up, this.myTransform.position);
        float hitdist = 0f;
        UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
        UnityEngine.Ray ray;
        ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);

        UnityEngine.Vector3 point;
        point = ray.GetPoint(hitdist);
        UnityEngine.Quaternion quaternion;

        quaternion = UnityEngine.Quaternion.LookRotation(point - base.transform.position);

        // While ataque is set, moveSpeed is forced to 0 before the move step, so the character
        // stops for the whole attack.
        if (this.ataque)
        {
            base.animation.Play("slashM");
            base.animation["slashM"].speed = 3f;
            this.moveSpeed = 0f;
        }
        // Any positive speed becomes 37.5, the 300 dash included. Input further down may set 75
        // again, but the move step has already used 37.5 by then, and the next frame lowers it
        // again.
        if (this.MenosVelocidade && this.moveSpeed > 0f)
        {
            this.moveSpeed = 37.5f;
        }
        if (this.congelado)
        {
            this.moveSpeed = 0f;
        }
        if (this.moveSpeed == 0f)
        {
            this.Walksound.Stop();
            base.animation.CrossFade("Parado");
        }
        // Layers 9 and 10 stop colliding below speed 50. Each move order re-enables their
        // collision after setting 75 or 300, so contact returns on the frame an order is given.
        if (this.moveSpeed < 50f)
        {
            UnityEngine.Physics.IgnoreLayerCollision(9, 10, true);
        }
        if (this.moveSpeed > 1f)
        {
            base.animation.Play("Correndo");
            base.animation["Correndo"].speed = 3f;
        }
        if (this.awakening == false)
        {
            // At 75 units/s and 60 fps, each frame moves 1.25 units; the speed drops to 0 once the
            // character is within 3 units.
            if (this.destinationDistance > 3f)
            {
                this.myTransform.position = UnityEngine.Vector3.MoveTowards(this.myTransform.position, this.destinationPosition, this.moveSpeed * UnityEngine.Time.deltaTime);
            }
            this.destinationDistance = UnityEngine.Vector3.Distance(this.destinationPosition, this.myTransform.position);
            if (this.destinationDistance < 3f)
            {
                this.moveSpeed = 0f;
                this.minat1.active = true;
                this.minat2.active = true;
                this.minat3.active = true;
                this.minat4.active = true;
                this.minat5.active = true;
                this.minat6.active = true;
                this.minat7.active = true;
                this.minat8.active = true;
                this.minat9.active = true;
            }
        }
        if (this.awakening)
        {
            // The speed is fixed at 500 units/s whatever moveSpeed says, about 8 units per frame
            // at 60 fps. Layers 9 and 21 stop colliding until arrival.
            if (this.destinationDistance > 3f)
            {
                this.minat1.active = false;
                this.minat2.active = false;
                this.minat3.active = false;
                this.minat4.active = false;
                this.minat5.active = false;
                this.minat6.active = false;
                this.minat7.active = false;
                this.minat8.active = false;
                this.minat9.active = false;
                this.meucolisor.collider.enabled = false;
                UnityEngine.Physics.IgnoreLayerCollision(9, 21, true);
                this.myTransform.position = UnityEngine.Vector3.MoveTowards(this.myTransform.position, this.destinationPosition, 500 * UnityEngine.Time.deltaTime);
            }
            this.destinationDistance = UnityEngine.Vector3.Distance(this.destinationPosition, this.myTransform.position);
            if (this.destinationDistance < 3f)
            {
                this.moveSpeed = 0f;
                this.minat1.active = true;
                UnityEngine.Physics.IgnoreLayerCollision(9, 21, false);
            }
        }
        // Runs in every mode. During awakening the collider comes back 30 units before arrival,
        // about 0.06 s at 500 units per second. A collider turned off by MenosVida stays off
        // for its knockback.
        if (this.destinationDistance < 30f && this.hitado == false)
        {
            this.meucolisor.collider.enabled = true;
        }
        // During awakening, this fires between 0 and 7 units from the destination. It runs the
        // effect only once per order because HiraiEffect sets h back to 0.
        if (this.destinationDistance < 7f && this.destinationDistance > 0f && this.awakening)
        {
            this.hirai = true;
            if (this.h == 1)
            {
                this.StartCoroutine_Auto(this.HiraiEffect());
            }
        }

        // Mouse left click
        if (UnityEngine.Input.GetButton("Fire3") && this.awakening == false && this.tocandoemGUIs == false && this.JFFF == false)
        {
            this.moveSpeed = 75f;
            this.wSound();

            UnityEngine.Physics.IgnoreLayerCollision(9, 10, false);

            if (plane.Raycast(ray, out hitdist))
            {
                this.destinationPosition = ray.GetPoint(hitdist);
                point = ray.GetPoint(hitdist);
                quaternion = UnityEngine.Quaternion.LookRotation(point - base.transform.position);
                this.myTransform.rotation = quaternion;
            }
        }

        // Mouse left click
        if (UnityEngine.Input.GetButtonDown("Fire3") && this.awakening == true && this.tocandoemGUIs == false && this.JFFF == false)
        {
            UnityEngine.Object.Instantiate(this.hiraishieffect, base.transform.position, this.targetrasengan.transform.rotation);

            this.moveSpeed = 75f;
            this.h = 1;
            this.wSound();

            UnityEngine.Physics.IgnoreLayerCollision(9, 10, false);

            if (plane.Raycast(ray, out hitdist))
            {
                this.destinationPosition = ray.GetPoint(hitdist);
                point = ray.GetPoint(hitdist);
                quaternion = UnityEngine.Quaternion.LookRotation(point - base.transform.position);
                this.myTransform.rotation = quaternion;
            }
        }
        // Mouse left click
        if (UnityEngine.Input.GetMouseButtonDown(0) && this.tocandoemGUIs == false && this.JFativar)
        {
            this.JFFF = true;
            UnityEngine.Object.Instantiate(this.slashColisor1, this.targetrasengan.transform.position, this.targetrasengan.transform.rotation);
        }
        // Mouse left click
        if (UnityEngine.Input.GetMouseButtonDown(0) && this.tocandoemGUIs == false && this.JFFF)
        {
            this.moveSpeed = 300f;
            this.wSound();

            UnityEngine.Physics.IgnoreLayerCollision(9, 10, false);

            if (plane.Raycast(ray, out hitdist))
            {
                this.destinationPosition = ray.GetPoint(hitdist);
                point = ray.GetPoint(hitdist);
                quaternion = UnityEngine.Quaternion.LookRotation(point - base.transform.position);
                this.myTransform.rotation = quaternion;
            }
        }
        //Touch btn
        int num;
        // The inner loop visits every touch for each pass of the outer loop, so with n touches
        // each touch that began is checked n times. Every match re-aims through the mouse-position
        // ray.
        foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
        {
            for (num = 0; num < UnityEngine.Input.touchCount; num++)
            {
                if (this.awakening == false && UnityEngine.Input.GetTouch(num).phase == UnityEngine.TouchPhase.Began && this.tocandoemGUIs == false && this.JFFF == false)
                {
                    this.moveSpeed = 75f;
                    this.wSound();

                    UnityEngine.Physics.IgnoreLayerCollision(9, 10, false);

                    if (plane.Raycast(ray, out hitdist))
                    {
                        this.destinationPosition = ray.GetPoint(hitdist);
                        point = ray.GetPoint(hitdist);
                        // Make the character rotate towards the target
                        quaternion = UnityEngine.Quaternion.LookRotation(point - base.transform.position);
                        this.myTransform.rotation = quaternion;
                    }
                }
                if (this.awakening == true && UnityEngine.Input.GetTouch(num).phase == UnityEngine.TouchPhase.Began && this.tocandoemGUIs == false && this.JFFF == false)
                {
                    UnityEngine.Object.Instantiate(this.hiraishieffect, base.transform.position, this.targetrasengan.transform.rotation);

                    this.moveSpeed = 75f;
                    this.h = 1;

                    this.wSound();

                    UnityEngine.Physics.IgnoreLayerCollision(9, 10, false);

                    if (plane.Raycast(ray, out hitdist))
                    {
                        this.destinationPosition = ray.GetPoint(hitdist);
                        point = ray.GetPoint(hitdist);
                        // Make the character rotate towards the target
                        quaternion = UnityEngine.Quaternion.LookRotation(point - base.transform.position);
                        this.myTransform.rotation = quaternion;
                    }
                }
            }
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider hit)
    {
        // Only an object named exactly "Cube" starts atacles; "Cube1" is only logged.
        if (hit.name == "Cube")
        {
            UnityEngine.Debug.Log("Eu To na Area");
            this.StartCoroutine_Auto(this.atacles());
        }

        if (hit.name == "Cube1")
        {
            UnityEngine.Debug.Log("Eu To na Area do 1");
        }
    }

    /// <summary>
    /// Runs on every physics step spent inside a trigger. Inside a "Barreira" object, Recuperacao
    /// keeps raising vida until it reaches 3, limited by nextFire.
    /// </summary>
    public virtual void OnTriggerStay(UnityEngine.Collider addf)
    {
        UnityEngine.Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
        if (addf.gameObject.tag == "Barreira")
        {
            UnityEngine.Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
            if (this.vida < 3)
            {
                this.Recuperacao();
                UnityEngine.Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
            }
        }
    }

    /// <summary>
    /// Unity runs this callback as a coroutine. The tag checks are sequential, so the waits in an
    /// attack branch delay the later checks, which then read the flags as they stand after the
    /// wait.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (collision.collider.name == "Heart")
        {
            this.vida++;
            UnityEngine.Object.Destroy(collision.gameObject);
        }
        if (collision.collider.name == "Heart(Clone)")
        {
            this.vida++;
            UnityEngine.Object.Destroy(collision.gameObject);
        }
        if (collision.collider.name == "Pocao(Clone)")
        {
            // Ten is added, but the next Update clamps the result to 3.
            this.vida += 10;
            UnityEngine.Object.Destroy(collision.gameObject);
        }

        // The test needs moveSpeed to be exactly 75. Steps: the slash spawns; after 0.2 s ATK is
        // shown and JF starts; after another 0.3 s the attack flags clear; ATK hides on a later
        // frame.
        if (collision.gameObject.tag == "Enemy" && this.odamaanim == false && this.moveSpeed == 75f)
        {
            this.atkanim = true;
            this.socosound.Play();
            this.ataque = true;
            UnityEngine.Object.Instantiate(this.slashColisor, this.targetrasengan.transform.position, this.targetrasengan.transform.rotation);
            yield return new UnityEngine.WaitForSeconds(0.2f);
            this.ATK.active = true;
            this.StartCoroutine_Auto(this.JF());
            yield return new UnityEngine.WaitForSeconds(0.3f);
            this.atkanim = false;
            this.ataque = false;
            yield return new UnityEngine.WaitForSeconds(0f);
            this.ATK.active = false;
            this.linespeedM.active = false;
        }
        // Checked only after the previous branch's waits, during which Update has held moveSpeed
        // at 0 because ataque was set. So it matches only if a new order set 75 in that time.
        if (this.JFFF && collision.gameObject.tag == "Enemy" && this.odamaanim == false && this.moveSpeed == 75f)
        {
            this.atkanim = true;
            this.moveSpeed = 300f;
            this.socosound.Play();
            this.ataque = true;
            yield return new UnityEngine.WaitForSeconds(0.2f);
            this.linespeedM.active = true;
            this.ATK.active = true;
            this.StartCoroutine_Auto(this.JF());
            yield return new UnityEngine.WaitForSeconds(0.3f);
            this.atkanim = false;
            this.ataque = false;
            yield return new UnityEngine.WaitForSeconds(0.3f);
            this.ATK.active = false;
            this.linespeedM.active = false;
        }
        if (collision.gameObject.tag == "Enemy2")
        {
            this.atkanim = true;
            this.ATK.active = true;
            this.moveSpeed = 0f;
            this.socosound.Play();
            // Reverses the other body's horizontal velocity and drops its vertical part: (4, 2,
            // -3) becomes (-4, 0, 3). The other object needs a Rigidbody for this read.
            collision.rigidbody.velocity = new UnityEngine.Vector3(-collision.rigidbody.velocity.x, 0, -collision.rigidbody.velocity.z);
            yield return new UnityEngine.WaitForSeconds(1f);
            this.atkanim = false;
            this.ataque = false;
            this.ATK.active = false;
        }

        if (collision.gameObject.tag == "Enemy3")
        {
            this.atkanim = true;
            this.ATK.active = true;
            this.moveSpeed = 0f;
            this.socosound.Play();
            collision.rigidbody.velocity = new UnityEngine.Vector3(-collision.rigidbody.velocity.x, 0, -collision.rigidbody.velocity.z);
            yield return new UnityEngine.WaitForSeconds(1f);
            this.atkanim = false;
            this.ataque = false;
            this.ATK.active = false;
        }
        if (collision.gameObject.tag == "Gelo")
        {
            // Holds moveSpeed at 0 every frame until Liberado clears the flag.
            this.congelado = true;
        }
        if (collision.gameObject.tag == "Coinbronze")
        {
            this.dinheiroSoul = this.dinheiroSoul + 1;
            UnityEngine.PlayerPrefs.SetInt("DinheiroSoul", this.dinheiroSoul);
            UnityEngine.Object.Destroy(collision.gameObject);
        }

        if (collision.gameObject.tag == "Coinprata")
        {
            this.dinheiroSilver = this.dinheiroSilver + 1;
            UnityEngine.PlayerPrefs.SetInt("DinheiroSilver", this.dinheiroSilver);
            UnityEngine.Object.Destroy(collision.gameObject);
        }

        if (collision.gameObject.tag == "Coinouro")
        {
            // Gold adds 2 to dinheiro, while silver and bronze add 1 to their own counters; each
            // is saved right away.
            this.dinheiro = this.dinheiro + 2;
            UnityEngine.PlayerPrefs.SetInt("Dinheiro", this.dinheiro);
            UnityEngine.Object.Destroy(collision.gameObject);
        }
    }

    public virtual void Liberado()
    {
        this.congelado = false;
    }

    public virtual IEnumerator Lentidao()
    {
        // MenosVelocidade slows a run to 37.5 every frame for 5 s.
        this.MenosVelocidade = true;
        yield return new UnityEngine.WaitForSeconds(5f);
        // Overlapping calls share one flag: calls at t=0 and t=3 both run, and the first to finish
        // clears the slowdown at t=5.
        this.MenosVelocidade = false;
        yield break;
    }

    public virtual IEnumerator muralhadecristal()
    {
        yield return new UnityEngine.WaitForSeconds(1f);
        // Uses the character's rotation at spawn time, one second after the call.
        UnityEngine.Object.Instantiate(this.projectile, this.Mira.transform.position, base.transform.rotation);
        yield break;
    }

    public virtual IEnumerator MeteorosAtivar()
    {
        // Starts the special cooldown; for 1 s, ataque makes Update play slashM and hold the
        // character still.
        this.attackTimer = this.cooldown;
        this.ataque = true;
        this.meteoro = true;
        yield return new UnityEngine.WaitForSeconds(1f);
        this.meteoro = false;
        this.ataque = false;
        yield break;
    }

    public virtual void TocandoGUIs()
    {
        // Blocks all move input for 0.5 s.
        this.tocandoemGUIs = true;
        this.tGUI = 0.5f;
        UnityEngine.Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
    }

    public virtual IEnumerator MenosVida()
    {
        this.tomanoDano.Play();
        // The collider stays off for the 0.7 s of knockback; at 50 units/s that pushes the
        // character back about 35 units. A drop from vida 1 to 0 triggers the loss handling on the
        // next Update.
        this.meucolisor.collider.enabled = false;
        UnityEngine.Debug.Log("ASDWaa");
        base.animation.Play("Hitado");
        this.vida--;
        this.hitado = true;
        yield return new UnityEngine.WaitForSeconds(0.7f);
        this.hitado = false;
        this.meucolisor.collider.enabled = true;
        yield break;
    }

    public virtual void Recuperacao()
    {
        // With fireRate 0.01: at Time.time 2.000, past nextFire 1.995, vida rises and the next
        // increment is allowed after 2.010.
        if (UnityEngine.Time.time > this.nextFire)
        {
            this.nextFire = UnityEngine.Time.time + this.fireRate;
            this.vida++;
            this.vidabarra.SendMessage("Aumentarvida", UnityEngine.SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Instantiate(this.recuperaeffect, base.transform.position, base.transform.rotation);
            UnityEngine.Debug.Log("Funfouuuuuuuuuuuuuuuuuuuu");
        }
    }

    /// <summary>
    /// Only logs and waits 1 s; nothing follows the wait.
    /// </summary>
    public virtual IEnumerator atacles()
    {
        UnityEngine.Debug.Log("EStou Na PosiCao Ataque");
        yield return new UnityEngine.WaitForSeconds(1f);
        yield break;
    }

    public virtual IEnumerator Odamarasengan()
    {
        // Timeline: 0.7 s until odama is set, then 0.8 s until odamaColisor spawns and the
        // character stops, then 0.5 s until the flags clear and the collider returns, 2.0 s in
        // total.
        this.attackTimer = this.cooldown;
        base.collider.enabled = false;
        this.odamaanim = true;
        yield return new UnityEngine.WaitForSeconds(0.7f);
        this.odama = true;
        yield return new UnityEngine.WaitForSeconds(0.8f);
        UnityEngine.Object.Instantiate(this.odamaColisor, this.targetrasengan.transform.position, this.targetrasengan.transform.rotation);
        this.moveSpeed = 0f;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        this.odama = false;
        this.odamaanim = false;
        base.collider.enabled = true;
        yield break;
    }

    public virtual IEnumerator rasenganEffect()
    {
        // Only waits 0.5 s and changes nothing.
        yield return new UnityEngine.WaitForSeconds(0.5f);
        yield break;
    }

    public virtual void wSound()
    {
        // The walk sound starts only at the normal run speed of 75 and is never restarted while
        // already playing.
        if (this.moveSpeed == 75f && !this.Walksound.isPlaying)
        {
            this.Walksound.Play();
        }
    }

    public virtual IEnumerator JF()
    {
        // JFativar opens 0.2 s after the effect and closes 0.1 s later; jfTimer is then set to
        // jfcooldown, 5 s by default.
        UnityEngine.Object.Instantiate(this.JfEffect, base.transform.position, this.targetrasengan.transform.rotation);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        this.JFativar = true;
        UnityEngine.Debug.Log("JF");
        yield return new UnityEngine.WaitForSeconds(0.1f);
        this.JFativar = false;
        this.jfTimer = this.jfcooldown;
        yield break;
    }

    public virtual IEnumerator Awaken()
    {
        // Starts the 5 s cooldown, and awakening lasts 10 s, so the button unlocks again halfway
        // through the mode.
        this.attackTimer = this.cooldown;
        this.awakening = true;
        yield return new UnityEngine.WaitForSeconds(10f);
        this.awakening = false;
        yield break;
    }

    public virtual IEnumerator HiraiEffect()
    {
        // Resets h, so later frames near the destination do not spawn the effect again until a new
        // order sets it to 1.
        this.hirai = true;
        UnityEngine.Object.Instantiate(this.hiraishieffect, base.transform.position, this.targetrasengan.transform.rotation);
        this.h = 0;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        this.hirai = false;
        yield break;
    }

    public virtual void invision()
    {
        // Update hides all nine minat objects each frame while this flag is set.
        this.invisivel = true;
    }

    public virtual void invisioff()
    {
        this.invisivel = false;
    }

    public virtual IEnumerator Ativaralvo()
    {
        this.alvoativ = true;
        yield return new UnityEngine.WaitForSeconds(1f);
        this.alvoativ = false;
        yield break;
    }

    public virtual void Main()
    {

    }
}
