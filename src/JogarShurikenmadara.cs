/*
 * Runs a limited-use throw button for the player. Start spawns the button and a counter label.
 * Each frame, Update picks the movement component that matches the character index stored in
 * PlayerPrefs, shows the remaining count, and on a click inside the button spends one throw and
 * starts Shurikenn. Shurikenn sets tGUI so that Update cross-fades the throw animation, waits one
 * second, then spawns the projectile above the Player-tagged object and pushes it forward. The
 * button tint is kept in cor, follows the count and dims once every throw is used. The ten index
 * branches share this flow. They differ only in the component type, whether Ativaralvo is started,
 * and whether collisions for layer 19 are turned off.
 */
using System.Collections;

[System.Serializable]
public class JogarShurikenmadara : UnityEngine.MonoBehaviour
{
  /// <summary>
  /// Character index read in Start. Update acts only for values 1 to 10, so a missing key (GetInt
  /// then gives 0) or any other value leaves the button idle and the label untouched.
  /// </summary>
  public int playerselecionado;
  public UnityEngine.Color cor;
  /// <summary>
  /// aa, aaa, aaaa and aaaaa are the red, green, blue and alpha of the tint used while throws
  /// remain; Start sets all four to 0.5.
  /// </summary>
  public float aa;
  public float aaa;
  public float aaaa;
  public float aaaaa;
  /// <summary>
  /// Remaining throws. It starts at 5 in Start and drops by one per accepted click. It cannot go
  /// below 0, because clicks are ignored once it reaches 0.
  /// </summary>
  public int quantkunay;
  public UnityEngine.GUITexture BotaoEspecial2;
  public UnityEngine.GameObject BotaoEspecial2gb;
  public UnityEngine.GUIText TimerShuriken;
  public UnityEngine.GameObject TimerShurikengb;
  public UnityEngine.GameObject shuriken;
  public UnityEngine.GameObject target;
  /// <summary>
  /// True from the start of a Shurikenn coroutine until its spawn step; Update keeps cross-fading
  /// the throw animation while it is set.
  /// </summary>
  public bool tGUI;
  public virtual void Start()
  {
    playerselecionado = UnityEngine.PlayerPrefs.GetInt("NumPlayerSelecionado");
    aa = 0.5f;
    aaa = 0.5f;
    aaaa = 0.5f;
    aaaaa = 0.5f;
    this.quantkunay = 5;
    // Putting the clip on layer 1 gives it priority over clips on the default layer 0 when
    // blended, so the throw plays over the other animations.
    this.animation["KunayJogar"].layer = 1;
    // Legacy GUI elements take x and y as viewport fractions, so the button lands near the left
    // edge at about mid height; the label below is placed slightly left of it and lower.
    UnityEngine.Object.Instantiate(BotaoEspecial2gb, new UnityEngine.Vector3(0.05112386f, 0.5270461f, 0f), this.transform.rotation);
    UnityEngine.Object.Instantiate(TimerShurikengb, new UnityEngine.Vector3(0.01770496f, 0.5113024f, 0.5f), this.transform.rotation);
    // These lookups depend on Unity naming each instantiated copy after its prefab plus "(Clone)".
    // GameObject.Find returns the first match, so several copies in the scene would all bind to
    // one of them.
    this.BotaoEspecial2 = UnityEngine.GameObject.Find("ShurikenBotao(Clone)").guiTexture;
    this.TimerShuriken = UnityEngine.GameObject.Find("TimerShuriken(Clone)").guiText;
    // Spawn origin for Shurikenn: the first object tagged Player at Start time. It is not looked
    // up again later.
    this.target = UnityEngine.GameObject.FindGameObjectWithTag("Player");
  }
  /// <summary>
  /// Each frame, the branch for playerselecionado runs. At most one branch matches, because every
  /// test compares the same value against a different constant.
  /// </summary>
  public virtual void Update()
  {
    if (playerselecionado == 1)
    {
      // The label is written before this frame's decrement, so a throw shows in the count on the
      // next frame.
      TimerShuriken.text = this.quantkunay.ToString();
      // The movement component is looked up every frame and is expected on this same object; for
      // index 1 only TocandoGUIs is called on it, with no Ativaralvo.
      var obj = ((jirayiamovement)this.GetComponent(typeof(jirayiamovement)));
      if (tGUI)
      {
        // CrossFade is called every frame while tGUI holds; speed 1.5 plays the clip half again as
        // fast as authored.
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      }
      // A throw needs a remaining count, a left-button press this frame and the pointer inside the
      // button rectangle. The count is tested first, so a press at 0 does nothing.
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(this.Shurikenn());
        // The count drops at once, while the projectile only appears one second later, when
        // Shurikenn resumes.
        this.quantkunay--;
      }
      // The tint applied here was chosen on the previous frame, so after the last throw the button
      // dims one frame later.
      this.BotaoEspecial2.guiTexture.color = cor;
      // With the defaults, the tint is (0.5, 0.5, 0.5, 0.5) while throws remain. At 0 only the
      // alpha changes, to 0.2: after 5 clicks from the start value of 5, the button shows (0.5,
      // 0.5, 0.5, 0.2).
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Indices 2 to 5 repeat branch 1 with another movement component type, and also start that
    // component's Ativaralvo coroutine before Shurikenn.
    if (playerselecionado == 2)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((madaraMovement)this.GetComponent(typeof(madaraMovement)));
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      }
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        // Ativaralvo is an enumerator of the movement component, but it runs as a coroutine owned
        // by this script, so it stops if this object is deactivated or destroyed.
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Index 3 uses sasukemovement; the rest matches branch 2.
    if (playerselecionado == 3)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((sasukemovement)this.GetComponent(typeof(sasukemovement)));
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      }
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Index 4 uses movementnaruto; the rest matches branch 2.
    if (playerselecionado == 4)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((movementnaruto)this.GetComponent(typeof(movementnaruto)));
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      }
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Index 5 uses kakashimove; the rest matches branch 2.
    if (playerselecionado == 5)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((kakashimove)this.GetComponent(typeof(kakashimove)));
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      }
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Indices 6 to 10 add the collision settings below before the animation step; the rest matches
    // branches 2 to 5.
    if (playerselecionado == 6)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((tobiramamove)this.GetComponent(typeof(tobiramamove)));
      // Turns off physics contacts between layer 19 and layers 0, 14, 20 and 21 for the whole
      // scene. The setting persists after this branch, is reapplied every frame, and affects every
      // object on those layers.
      UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      };
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Index 7 uses MinatMovement; the rest matches branch 6.
    if (playerselecionado == 7)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((MinatMovement)this.GetComponent(typeof(MinatMovement)));
      UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      };
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Index 8 uses itachiMovement; the rest matches branch 6.
    if (playerselecionado == 8)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((itachiMovement)this.GetComponent(typeof(itachiMovement)));
      UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      };
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Index 9 uses HashiramaMoviment; the rest matches branch 6.
    if (playerselecionado == 9)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((HashiramaMoviment)this.GetComponent(typeof(HashiramaMoviment)));
      UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      };
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
    // Index 10 uses PainMoveset; the rest matches branch 6.
    if (playerselecionado == 10)
    {
      TimerShuriken.text = this.quantkunay.ToString();
      var obj = ((PainMoveset)this.GetComponent(typeof(PainMoveset)));
      UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
      UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
      if (tGUI)
      {
        this.animation.CrossFade("KunayJogar");
        this.animation["KunayJogar"].speed = 1.5f;
      };
      if ((this.quantkunay > 0) && (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition)))
      {
        obj.TocandoGUIs();
        this.StartCoroutine(obj.Ativaralvo());
        this.StartCoroutine(this.Shurikenn());
        this.quantkunay--;
      }
      this.BotaoEspecial2.guiTexture.color = cor;
      if (this.quantkunay > 0)
      {
        cor = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
      }
      if (this.quantkunay <= 0)
      {
        this.cor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
      }
    }
  }
  /// <summary>
  /// Two clicks within one second run two of these coroutines at once; the first to finish clears
  /// tGUI while the second is still waiting.
  /// </summary>
  public virtual IEnumerator Shurikenn()
  {
    this.tGUI = true;
    // WaitForSeconds counts scaled time, so a Time.timeScale of 0 holds the throw back
    // indefinitely.
    yield return new UnityEngine.WaitForSeconds(1);
    // The spawn point copies the target's x and z but fixes y at 5 world units. For a target at
    // (3, 0, -2), the projectile appears at (3, 5, -2), facing the way the target faces.
    UnityEngine.GameObject clone1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.shuriken, new UnityEngine.Vector3(this.target.transform.position.x, 5, this.target.transform.position.z), this.target.transform.rotation);
    // AddForce in its default force mode applies 10000 along that forward for one physics step, so
    // the launch speed depends on the prefab's rigidbody mass. For example, mass 1 with a 0.02 s
    // step gives 200 units per second.
    clone1.rigidbody.AddForce((clone1.transform.forward * 10000));
    // Cleared only after the spawn, so the animation keeps cross-fading for the whole one-second
    // delay.
    this.tGUI = false;
  }
  public virtual void Main()
  {
  }
}
