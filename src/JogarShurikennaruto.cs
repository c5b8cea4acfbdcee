/*
 * Unlimited version of the throw button, tied to movementnaruto. Start spawns and finds the button
 * and the Player-tagged target. On each click inside the button, Update calls TocandoGUIs, starts
 * Ativaralvo and starts Shurikenn. Shurikenn sets tGUI for the animation, waits one second, spawns
 * the projectile five units up at the target's x and z, pushes it forward and clears tGUI.
 */
using System.Collections;

[System.Serializable]
public class JogarShurikennaruto : UnityEngine.MonoBehaviour
{
  public UnityEngine.GUITexture BotaoEspecial2;
  public UnityEngine.GameObject BotaoEspecial2gb;
  public UnityEngine.GameObject shuriken;
  public UnityEngine.GameObject target;
  public bool tGUI;
  public virtual void Start()
  {
    this.animation["KunayJogar"].layer = 1;
    UnityEngine.Object.Instantiate(BotaoEspecial2gb, new UnityEngine.Vector3(0.05112386f, 0.5270461f, 0f), this.transform.rotation);
    this.BotaoEspecial2 = UnityEngine.GameObject.Find("ShurikenBotao(Clone)").guiTexture;
    this.target = UnityEngine.GameObject.FindGameObjectWithTag("Player");
  }
  public virtual void Update()
  {
    var obj = ((movementnaruto)this.GetComponent(typeof(movementnaruto)));
    // Collisions between layer 19 and layers 0, 14, 20 and 21 are switched off for the whole scene
    // and reapplied every frame.
    UnityEngine.Physics.IgnoreLayerCollision(19, 0, true);
    UnityEngine.Physics.IgnoreLayerCollision(19, 14, true);
    UnityEngine.Physics.IgnoreLayerCollision(19, 20, true);
    UnityEngine.Physics.IgnoreLayerCollision(19, 21, true);
    if (tGUI)
    {
      this.animation.CrossFade("KunayJogar");
      this.animation["KunayJogar"].speed = 1.5f;
    };
    // There is no counter here, so every press inside the button starts another delayed throw.
    if (UnityEngine.Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition))
    {
      obj.TocandoGUIs();
      this.StartCoroutine(obj.Ativaralvo());
      this.StartCoroutine(this.Shurikenn());
    }
  }
  public virtual IEnumerator Shurikenn()
  {
    this.tGUI = true;
    yield return new UnityEngine.WaitForSeconds(1);
    UnityEngine.GameObject clone1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.shuriken, new UnityEngine.Vector3(this.target.transform.position.x, 5, this.target.transform.position.z), this.target.transform.rotation);
    clone1.rigidbody.AddForce((clone1.transform.forward * 10000));
    this.tGUI = false;
  }
  public virtual void Main()
  {
  }
}
