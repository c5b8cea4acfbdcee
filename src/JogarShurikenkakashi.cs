/*
 * Adds a special-throw button to the screen. Clicking it plays a throw animation for one second
 * and then fires a projectile from above the Player-tagged object. Start creates the button from
 * its prefab, looks up the clone by name and stores the player. Each frame Update checks for a
 * click on the button, calls TocandoGUIs on the kakashimove component of this object and starts
 * Shurikenn. tGUI stays true during the wait, and while it is true the animation is crossfaded
 * every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityObject = UnityEngine.Object;

[Serializable]
public class JogarShurikenkakashi : MonoBehaviour
{
    public GUITexture BotaoEspecial2;
    public GameObject BotaoEspecial2gb;
    public GameObject shuriken;
    public GameObject target;
    public bool tGUI;

    public virtual void Start()
    {
        // Layer 1 lets the throw animation override base-layer animations.
        this.animation["KunayJogar"].layer = 1;
        UnityObject.Instantiate(this.BotaoEspecial2gb, new Vector3(0.05112386F, 0.5270461F, 0), this.transform.rotation);
        // Finds the button by the clone name Unity gives the spawned ShurikenBotao prefab.
        this.BotaoEspecial2 = GameObject.Find("ShurikenBotao(Clone)").guiTexture;
        this.target = GameObject.FindGameObjectWithTag("Player");
    }

    public virtual void Update()
    {
        kakashimove movimento = (kakashimove)this.GetComponent(typeof(kakashimove));
        Physics.IgnoreLayerCollision(19, 0, true);
        Physics.IgnoreLayerCollision(19, 14, true);
        Physics.IgnoreLayerCollision(19, 20, true);
        Physics.IgnoreLayerCollision(19, 21, true);
        if (this.tGUI)
        {
            this.animation.CrossFade("KunayJogar");
            this.animation["KunayJogar"].speed = 1.5F;
        }

        // A new coroutine starts on every click, so rapid clicks fire one projectile per click,
        // each one second later.
        if ((Input.GetMouseButtonDown(0) && this.BotaoEspecial2.HitTest(Input.mousePosition)))
        {
            movimento.TocandoGUIs();
            StartCoroutine_Auto(this.Shurikenn());
        }
    }

    public virtual IEnumerator Shurikenn()
    {
        this.tGUI = true;
        yield return new WaitForSeconds(1);
        // Created 5 units up at the player's x and z position, facing the way the player faces
        // when the second ends.
        GameObject clone1 = (GameObject)UnityObject.Instantiate(this.shuriken, new Vector3(this.target.transform.position.x, 5, this.target.transform.position.z), this.target.transform.rotation);
        clone1.rigidbody.AddForce((clone1.transform.forward * 10000));
        this.tGUI = false;
    }

    public virtual void Main()
    {
    }
}
