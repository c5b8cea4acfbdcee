/*
 * Runs the same chase-and-bounce enemy logic as the ninja mover elsewhere, with an attack that
 * spawns two raiton objects instead of one. Update reads the flags that trigger- and
 * collision-started coroutines set and converts them into rigidbody velocity, facing and animation
 * each frame. A hit tagged PlayersAtaqueColisor zeroes inimigovida, and the next Update spawns a
 * random EspCoinPrefabs drop and destroys the object. MenosVida adds to the kill count kept in
 * PlayerPrefs under inimigosmortos.
 */
using System;

[Serializable]
public class moventninjaclound : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Raised only while LGpos runs, which keeps kunay from starting inside that half second.
    /// </summary>
    public bool podeatacar = false;

    public int enemiesmortos = 0;

    public UnityEngine.GameObject explosaoninja = null;

    public UnityEngine.GameObject raiton = null;

    /// <summary>
    /// While true, Update plays RaitonLightBolt and holds moveSpeed at 0.1 each frame.
    /// </summary>
    public bool kunfuma = false;

    public UnityEngine.GameObject AttackZetsu = null;

    public UnityEngine.GameObject target = null;

    /// <summary>
    /// Second spawn point used by kunay; both target and target1 must be assigned before the attack
    /// fires.
    /// </summary>
    public UnityEngine.GameObject target1 = null;

    public bool atacando = false;

    /// <summary>
    /// While true, Update points velocity at destinationPosition with magnitude moveSpeed × 3 and
    /// clears ball.
    /// </summary>
    public bool leghtchangeposition = false;

    public UnityEngine.Vector3 ab = new UnityEngine.Vector3();

    /// <summary>
    /// Checked every frame, so a zero value removes the object on its next Update.
    /// </summary>
    public int inimigovida = 0;

    public UnityEngine.Transform Player = null;

    public UnityEngine.GameObject Playerr = null;

    public UnityEngine.Transform myTransform = null;

    public float destinationDistance = 0F;

    public UnityEngine.Vector3 destinationPosition = new UnityEngine.Vector3();

    public float moveSpeed = 0F;

    public float x = 0F;

    public float xx = 0F;

    public float z = 0F;

    public UnityEngine.Vector3 loc = new UnityEngine.Vector3();

    public bool ataque = false;

    /// <summary>
    /// While true, Update keeps direction but resets speed to moveSpeed × 3.
    /// </summary>
    public bool ball = false;

    public bool andardirAtena = false;

    /// <summary>
    /// Must contain at least one prefab, or indexing the random pick fails.
    /// </summary>
    public UnityEngine.GameObject[] EspCoinPrefabs = null;

    /// <summary>
    /// RaitonLightBolt plays at normal speed. The collider is disabled until active re-enables it a
    /// second later. The 0/8 layer pair stays ignored globally until the first trigger entry calls
    /// Ignore.
    /// </summary>
    public virtual void Awake()
    {
        base.animation["RaitonLightBolt"].speed = 1;
        this.Playerr = UnityEngine.GameObject.FindGameObjectWithTag("Player");
        this.Player = UnityEngine.GameObject.FindGameObjectWithTag("Player").transform;
        UnityEngine.Physics.IgnoreLayerCollision(0, 8, true);
        this.collider.enabled = false;
        this.StartCoroutine(this.active());
    }

    public virtual void Start()
    {
        // Update has not yet copied the player position, so this uses destinationPosition as
        // serialized.
        this.rigidbody.velocity = (this.destinationPosition - this.transform.position).normalized * this.moveSpeed;
    }

    public virtual void Update()
    {
        this.enemiesmortos = UnityEngine.PlayerPrefs.GetInt("inimigosmortos");
        if (this.kunfuma)
        {
            this.animation.Play("RaitonLightBolt");
            this.moveSpeed = 0.1F;
        }

        // Faces the direction of travel, replacing any rotation applied since the last frame.
        this.transform.rotation = UnityEngine.Quaternion.LookRotation(this.rigidbody.velocity.normalized);
        if (this.leghtchangeposition)
        {
            // Example: at moveSpeed 20 the body heads for the target at 60; at 0.1 it moves at
            // 0.3.
            this.rigidbody.velocity = (this.destinationPosition - this.transform.position).normalized * this.moveSpeed * 3;
            this.ball = false;
        }

        if ((this.inimigovida == 0))
        {
            UnityEngine.Debug.Log("ZZZZZZZZZZEEEEEEEEEEEEEEEEERRRRRRRRRRRRRRROOOOOOOOOOOO");
            // The drop appears at height 7, unrotated; Destroy completes after the frame, so the
            // remaining steps still execute once.
            UnityEngine.GameObject enemy3 = this.EspCoinPrefabs[UnityEngine.Random.Range(0, this.EspCoinPrefabs.Length)];
            UnityEngine.Object.Instantiate(enemy3, new UnityEngine.Vector3(this.transform.position.x, 7, this.transform.position.z), UnityEngine.Quaternion.Euler(0, 0, 0));
            UnityEngine.Object.Destroy(this.gameObject);
        }

        // A strict comparison, so the 0.1 hold from kunfuma or LGpos never reaches it.
        if ((this.moveSpeed < 0.1F))
        {
            this.animation.Play("rigAction");
        }

        // Global setting, reapplied every frame, that stops layer 10 colliding with itself.
        UnityEngine.Physics.IgnoreLayerCollision(10, 10, true);
        this.z = this.rigidbody.velocity.z;
        if (this.ball)
        {
            UnityEngine.Vector3 a = this.rigidbody.velocity.normalized * this.moveSpeed * 3;
            this.rigidbody.velocity = a;
        }

        // The cap runs after the ball rescale, so the capped value applies from the next frame;
        // the steady maximum speed is 225.
        if ((this.moveSpeed > 75))
        {
            this.moveSpeed = 75;
        }

        if ((this.moveSpeed > 1))
        {
            // Called last among the animation calls, so it takes over whenever moveSpeed is above
            // 1.
            this.animation.Play("Correndo");
            this.animation["Correndo"].speed = 3;
        }

        if (this.Player)
        {
            this.loc = this.Player.transform.position;
        }

        // Uses the previous frame's target because destinationPosition is refreshed only at the
        // end; myTransform has to be assigned before Update runs.
        this.destinationDistance = UnityEngine.Vector3.Distance(this.destinationPosition, this.myTransform.position);
        if ((this.destinationDistance < 20))
        {
            // Starts one more atacar coroutine on each frame within 20 units of the target.
            this.StartCoroutine(this.atacar());
        }

        this.destinationPosition = this.loc;
    }

    public virtual System.Collections.IEnumerator atacar()
    {
        this.ataque = true;
        yield return new UnityEngine.WaitForSeconds(1);
        this.ataque = false;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider hit)
    {
        // Any trigger starts andardirecaoatena and restores 0/8 collisions before the area names
        // are checked.
        this.StartCoroutine(this.andardirecaoatena());
        this.Ignore();
        UnityEngine.Debug.Log("PaSoU");
        if (hit.name == "AreaNinjasMoverProPlayer")
        {
            UnityEngine.Debug.Log("Eu To na Area");
            this.StartCoroutine(this.LGpos());
        }

        if (hit.name == "AreaNinjasJutsus" && !this.podeatacar)
        {
            UnityEngine.Debug.Log("Eu To na Area Menor");
            this.StartCoroutine(this.kunay());
        }
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if ((collision.gameObject.tag == "PlayersAtaqueColisor"))
        {
            this.inimigovida = 0;
            this.MenosVida();
        }

        UnityEngine.Debug.Log("HITHIT");
        // Runs for every collision tag, so each contact adds 1 to moveSpeed and 3 to the applied
        // speed.
        this.ball = true;
        this.moveSpeed += 1;
        if ((collision.gameObject.tag == "Atena"))
        {
            UnityEngine.Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
        }

        if ((collision.gameObject.tag == "Player"))
        {
            UnityEngine.Debug.Log("HiTou");
            this.ball = true;
            this.StartCoroutine(this.Hit());
        }

        if ((collision.gameObject.tag == "GroundedUp"))
        {
            // Boundary tags replace velocity with y 0: Up gives z −30, Down gives z +30, and Right
            // and Left use the x or xx field for x while adding 10 to z.
            this.rigidbody.velocity = new UnityEngine.Vector3(this.rigidbody.velocity.x, 0, -30);
            UnityEngine.Debug.Log("U");
        }

        if ((collision.gameObject.tag == "GroundedRight"))
        {
            this.rigidbody.velocity = new UnityEngine.Vector3(this.x, 0, this.rigidbody.velocity.z + 10);
            UnityEngine.Debug.Log("R");
        }

        if ((collision.gameObject.tag == "GroundedLeft"))
        {
            this.rigidbody.velocity = new UnityEngine.Vector3(this.xx, 0, this.rigidbody.velocity.z + 10);
            UnityEngine.Debug.Log("L");
        }

        if ((collision.gameObject.tag == "GroundedDown"))
        {
            this.rigidbody.velocity = new UnityEngine.Vector3(this.rigidbody.velocity.x, 0, 30);
            UnityEngine.Debug.Log("D");
        }
    }

    public virtual void Ignore()
    {
        UnityEngine.Physics.IgnoreLayerCollision(0, 8, false);
    }

    public virtual System.Collections.IEnumerator active()
    {
        yield return new UnityEngine.WaitForSeconds(1);
        // Restores the collider disabled in Awake.
        this.collider.enabled = true;
    }

    public virtual System.Collections.IEnumerator Hit()
    {
        this.atacando = true;
        yield return new UnityEngine.WaitForSeconds(5);
        this.atacando = false;
    }

    public virtual System.Collections.IEnumerator andardirecaoatena()
    {
        this.andardirAtena = true;
        yield return new UnityEngine.WaitForSeconds(0.5F);
        this.andardirAtena = false;
    }

    public virtual void OnDestroy()
    {
    }

    /// <summary>
    /// Slows to 0.1 and heads for the target at speed 0.3 for 0.5 s, then sets 20, which gives 60
    /// on the following frames.
    /// </summary>
    public virtual System.Collections.IEnumerator LGpos()
    {
        this.moveSpeed = 0.1F;
        this.leghtchangeposition = true;
        this.podeatacar = true;
        yield return new UnityEngine.WaitForSeconds(0.5F);
        this.moveSpeed = 20;
        // A zero wait still yields once, so leghtchangeposition and podeatacar clear a frame after
        // the speed rises.
        yield return new UnityEngine.WaitForSeconds(0);
        this.leghtchangeposition = false;
        this.podeatacar = false;
    }

    /// <summary>
    /// Holds the body at 0.1 with RaitonLightBolt playing, turns it 90° about y, waits 1 s, spawns
    /// raiton at both target and target1, then waits another second before resuming at speed 20
    /// with ball set.
    /// </summary>
    public virtual System.Collections.IEnumerator kunay()
    {
        this.kunfuma = true;
        this.leghtchangeposition = true;
        this.transform.Rotate(0, 90, 0);
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.GameObject clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.raiton, this.target.transform.position, this.target.transform.rotation);
        UnityEngine.GameObject clone1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.raiton, this.target1.transform.position, this.target1.transform.rotation);
        clone1.transform.position = this.target1.transform.position;
        clone.transform.position = this.target.transform.position;
        this.leghtchangeposition = false;
        yield return new UnityEngine.WaitForSeconds(1);
        this.kunfuma = false;
        this.moveSpeed = 20;
        this.ball = true;
    }

    /// <summary>
    /// Places explosaoninja at height 5 and adds one to the PlayerPrefs count; a missing key counts
    /// from 0, so the first kill stores 1.
    /// </summary>
    public virtual void MenosVida()
    {
        UnityEngine.Object.Instantiate(this.explosaoninja, new UnityEngine.Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
        this.enemiesmortos = UnityEngine.PlayerPrefs.GetInt("inimigosmortos") + 1;
        UnityEngine.PlayerPrefs.SetInt("inimigosmortos", this.enemiesmortos);
    }

    public virtual void Main()
    {
    }
}
