/*
 * Drives an enemy ninja that chases the object tagged Player with its rigidbody, bounces off
 * tagged walls and starts attacks when it enters named trigger areas. Awake disables the collider,
 * and the active coroutine turns it back on one second later. Each Update steers the velocity,
 * picks animations, caps the speed at 75 and moves destinationPosition to the player's position.
 * Coroutines raise timed flags (atacando, podeatacar, leghtchangeposition and others), some of
 * which Update reads each frame. A hit from a player attack adds one to the kill count in
 * PlayerPrefs and zeroes inimigovida, and the next Update spawns a random coin and destroys the
 * enemy.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class movementninjaObito : MonoBehaviour
{
    public bool podeatacar;

    public int enemiesmortos;

    public GameObject explosaoninja;

    public GameObject kunai;

    public GameObject AttackZetsu;

    public GameObject mokutonobj;

    public GameObject kamuizone;

    public GameObject target;

    public GameObject targetk;

    public bool atacando;

    public bool leghtchangeposition;

    public bool kamuiT;

    public int randonsegundoattack;

    public Vector3 ab;

    public int inimigovida;

    public Transform Player;

    public GameObject Playerr;

    public Transform myTransform;

    public float destinationDistance;

    public Vector3 destinationPosition;

    public float moveSpeed;

    public float x;

    public float xx;

    public float z;

    public Vector3 loc;

    public bool ataque;

    public bool ball;

    public bool andardirAtena;

    public GameObject[] EspCoinPrefabs;

    public virtual void Awake()
    {
        mokutonobj.active = false;
        // Putting Rasengan on layer 1 lets it play over the base-layer Parado and Correndo clips
        // instead of replacing them.
        animation["Rasengan"].layer = 1;
        kunai.active = false;
        Playerr = GameObject.FindGameObjectWithTag("Player");
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        // Layers 0 and 8 stay apart until the first trigger entry calls Ignore, which makes them
        // collide again.
        Physics.IgnoreLayerCollision(0, 8, true);
        collider.enabled = false;
        StartCoroutine(active());
    }

    public virtual void Start()
    {
        // Update has not set destinationPosition yet, so this first push uses its Inspector or
        // default value.
        rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
    }

    public virtual void Update()
    {
        // The object is switched off at the start of every frame and switched on again only while
        // atacando is true.
        mokutonobj.active = false;
        targetk = GameObject.Find("targetKamui");
        // The kill count is re-read from PlayerPrefs every frame, as MenosVida always increments
        // the latest stored value.
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");
        transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized);
        if (leghtchangeposition)
        {
            // During LGpos moveSpeed is 0.1, so the enemy drifts toward its target at 0.3; on the
            // frame after moveSpeed becomes 23 it moves at 69.
            rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3f;
            ball = false;
        }
        if (atacando)
        {
            mokutonobj.active = true;
            animation.Play("Rasengan");
            animation["Rasengan"].speed = 1f;
        }
        // Spawns one prefab picked at random from EspCoinPrefabs at height 7, then removes this
        // enemy.
        if (inimigovida == 0)
        {
            GameObject original = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)];
            Instantiate(original, new Vector3(transform.position.x, 7f, transform.position.z), Quaternion.Euler(0f, 0f, 0f));
            Destroy(gameObject);
        }
        // A speed below 1 plays the idle clip and a speed above 1 plays the run clip at triple
        // rate; a speed of exactly 1 changes neither.
        if (!(moveSpeed >= 1f))
        {
            animation.Play("Parado");
        }
        Physics.IgnoreLayerCollision(10, 10, true);
        z = rigidbody.velocity.z;
        if (ball)
        {
            // Keeps the heading but sets the magnitude to three times moveSpeed, for example 10
            // gives 30. The cap below runs after this line, so the fastest result is 225.
            Vector3 vector = rigidbody.velocity.normalized * moveSpeed * 3f;
            rigidbody.velocity = vector;
        }
        if (!(moveSpeed <= 75f))
        {
            moveSpeed = 75f;
        }
        if (!(moveSpeed <= 1f))
        {
            animation.Play("Correndo");
            animation["Correndo"].speed = 3f;
        }
        if (Player != null)
        {
            loc = Player.transform.position;
        }
        // This measures against last frame's destination, because destinationPosition is only
        // refreshed at the end of Update.
        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
        if (!(destinationDistance >= 20f))
        {
            // Every frame spent within 20 units starts another one-second atacar coroutine.
            StartCoroutine(atacar());
        }
        destinationPosition = loc;
    }

    public virtual IEnumerator atacar()
    {
        ataque = true;
        yield return new WaitForSeconds(1f);
        ataque = false;
    }

    public virtual void OnTriggerEnter(Collider hit)
    {
        // Every trigger entry starts this and turns the 0/8 layer collisions back on, whatever the
        // trigger's name.
        StartCoroutine(andardirecaoatena());
        Ignore();
        Debug.Log("PaSoU");
        if (hit.name == "AreaNinjasJutsus")
        {
            Debug.Log("Eu To na Area");
            segundoAtaque();
            // Kamui runs only when the roll just made is 1.
            if (randonsegundoattack == 1)
            {
                StartCoroutine(Kamui());
            }
        }
        if (hit.name == "AreaNinjasMoverProPlayer")
        {
            Debug.Log("Eu To na Area");
            StartCoroutine(LGpos());
        }
        // podeatacar is true during LGpos, so this branch waits for that. It acts only if the last
        // roll was 0, which is also the value before any roll.
        if (hit.name == "AreaNinjasFisicos" && !podeatacar)
        {
            Debug.Log("Eu To na Area Menor");
            if (randonsegundoattack == 0)
            {
                StartCoroutine(Hit());
                Instantiate(AttackZetsu, target.transform.position, target.transform.rotation);
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "PlayersAtaqueColisor")
        {
            // Zeroing the health makes the next Update spawn a coin and destroy the enemy.
            inimigovida = 0;
            MenosVida();
        }
        Debug.Log("HITHIT");
        // Every collision speeds the enemy up by 1 and turns on the rescaling in Update, so it
        // gets faster the more it bounces.
        ball = true;
        moveSpeed = moveSpeed + 1f;
        if (collision.gameObject.tag == "Atena")
        {
            Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
        }
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("HiTou");
            ball = true;
        }
        if (collision.gameObject.tag == "GroundedUp")
        {
            // Each wall tag sends the enemy away from that wall: Up and Down set z to -30 or 30,
            // and Right and Left take x from the x or xx field and add 10 to z.
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0f, -30f);
            Debug.Log("U");
        }
        if (collision.gameObject.tag == "GroundedRight")
        {
            rigidbody.velocity = new Vector3(x, 0f, rigidbody.velocity.z + 10f);
            Debug.Log("R");
        }
        if (collision.gameObject.tag == "GroundedLeft")
        {
            rigidbody.velocity = new Vector3(xx, 0f, rigidbody.velocity.z + 10f);
            Debug.Log("L");
        }
        if (collision.gameObject.tag == "GroundedDown")
        {
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0f, 30f);
            Debug.Log("D");
        }
    }

    public virtual void Ignore()
    {
        Physics.IgnoreLayerCollision(0, 8, false);
    }

    public virtual IEnumerator active()
    {
        yield return new WaitForSeconds(1f);
        collider.enabled = true;
    }

    public virtual IEnumerator Hit()
    {
        atacando = true;
        yield return new WaitForSeconds(1f);
        atacando = false;
    }

    public virtual IEnumerator andardirecaoatena()
    {
        andardirAtena = true;
        yield return new WaitForSeconds(0.5f);
        andardirAtena = false;
    }

    public virtual void OnDestroy()
    {
    }

    public virtual IEnumerator LGpos()
    {
        moveSpeed = 0.1f;
        leghtchangeposition = true;
        podeatacar = true;
        yield return new WaitForSeconds(0.5f);
        moveSpeed = 23f;
        yield return new WaitForSeconds(0f);
        leghtchangeposition = false;
        podeatacar = false;
    }

    public virtual void MenosVida()
    {
        Instantiate(explosaoninja, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
        // Adds one to the stored count rather than to the field, so a count saved by another
        // object is included.
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos") + 1;
        PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
    }

    public virtual void segundoAtaque()
    {
        // The integer overload excludes the upper bound, so the result is 0 or 1.
        randonsegundoattack = UnityEngine.Random.Range(0, 2);
    }

    public virtual IEnumerator Kamui()
    {
        kamuiT = true;
        yield return new WaitForSeconds(1f);
        // targetk is looked up by name in every Update, and the zone appears where that object is
        // after the one-second wait.
        Instantiate(kamuizone, targetk.transform.position, targetk.transform.rotation);
        yield return new WaitForSeconds(4f);
        kamuiT = false;
    }

    public virtual IEnumerator mokuton()
    {
        mokutonobj.active = true;
        yield return new WaitForSeconds(1f);
        mokutonobj.active = false;
    }

    public virtual void Main()
    {
    }
}
