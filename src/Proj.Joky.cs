/*
 * Enemy that chases the Player-tagged object with its rigidbody, bounces off tagged walls and dies
 * when struck by the player's attack collider. Awake disables its collider for one second and
 * turns off collisions between layers 0 and 8 until any trigger entry turns them back on. Each
 * Update points the body along its velocity, steers or rescales speed depending on the
 * leghtchangeposition and ball flags, picks an animation and retargets to the player. A
 * PlayersAtaqueColisor hit sets inimigovida to 0 and bumps the shared PlayerPrefs kill count, so
 * the next Update drops a random coin prefab and destroys the enemy.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Jokymovement : MonoBehaviour
{
    public virtual void Awake()
    {
        Playerr = GameObject.FindGameObjectWithTag("Player");
        Physics.IgnoreLayerCollision(0, 8, true);
        collider.enabled = false;
        StartCoroutine(active());
    }

    public bool podeatacar = false;

    public int enemiesmortos;

    public GameObject explosaoninja;

    public bool atacando = false;

    public bool leghtchangeposition = false;

    public Vector3 ab;

    public int inimigovida;

    public virtual void Start()
    {
        // Uses destinationPosition as set before play, because Update only assigns it later.
        rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
    }

    public Transform Player;

    public GameObject Playerr;

    public Transform myTransform;

    public float destinationDistance;

    public Vector3 destinationPosition;

    public float moveSpeed;

    public float x;

    public float xx;

    public float z;

    public virtual void Update()
    {
        // Reread every frame, as MenosVida rereads the latest saved total; a missing key reads
        // as 0.
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");
        transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized);
        if (leghtchangeposition)
        {
            // While LGpos runs, the enemy steers straight at the target at three times moveSpeed.
            // That gives 0.3 units per second at moveSpeed 0.1 and 90 units per second once
            // moveSpeed is 30.
            rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
            ball = false;
        }
        if (atacando)
        {
            animation.Play("Correndo");
            animation["Correndo"].speed = 3;
        }
        // Zero means dead, and that includes the field's default value. A random coin prefab is
        // spawned at height 7 and the enemy is removed.
        if (inimigovida == 0)
        {
            GameObject EspCoinn = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)];
            UnityEngine.Object.Instantiate(EspCoinn, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.Euler(0, 0, 0));
            UnityEngine.Object.Destroy(gameObject);
        }

        if (!(moveSpeed >= 1))
        {
            animation.Play("Parado");
        }

        Physics.IgnoreLayerCollision(10, 10, true);
        z = rigidbody.velocity.z;
        // Keeps the current heading but resets the speed to three times moveSpeed. For example,
        // with moveSpeed 25 a velocity of (3,0,4) becomes (45,0,60).
        if (ball)
        {
            ab = rigidbody.velocity.normalized * moveSpeed * 3;
            rigidbody.velocity = ab;
        }

        // The cap is applied after the rescale above, so that rescale can still use a speed above
        // 75 for one frame.
        if (!(moveSpeed <= 75))
        {
            moveSpeed = 75;
        }

        Player = GameObject.FindGameObjectWithTag("Player").transform;
        if ((ataque && !(destinationDistance >= 50f)))
        {
            animation.Play("Joky");
        }

        // A later Play call replaces earlier ones in the same frame, so above speed 1 the Joky
        // clip overrides the Correndo clip set while atacando.
        if (!(moveSpeed <= 1))
        {
            animation.Play("Joky");
            animation["Joky"].speed = 3;
        }

        loc = Player.transform.position;

        // Measured to the previous frame's target, because destinationPosition is only refreshed
        // at the end of Update.
        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
        if (!(destinationDistance >= 20f))
        {
            // A new copy starts every frame while the enemy is within 20 units. The copies
            // overlap, and each clears ataque one second after its own start.
            StartCoroutine(atacar());
        }

        destinationPosition = loc;
    }

    public Vector3 loc;

    public bool ataque;

    public virtual IEnumerator atacar()
    {
        ataque = true;
        yield return new WaitForSeconds(1);
        ataque = false;
    }

    public bool ball;

    public virtual void OnTriggerEnter(Collider hit)
    {
        StartCoroutine(andardirecaoatena());
        // Turns layer 0 and layer 8 collisions back on globally, for every object, on any trigger
        // entry.
        Ignore();
        Debug.Log("PaSoU");
        if (hit.name == "AreaNinjasMoverProPlayer")
        {
            Debug.Log("Eu To na Area");
            StartCoroutine(LGpos());
        }
        else
        {
            // podeatacar is true while LGpos runs, so the inner area cannot start an attack during
            // repositioning.
            if ((hit.name == "AreaNinjasFisicos" && !podeatacar))
            {
                Debug.Log("Eu To na Area Menor");
                atacando = true;
            }
        }
    }

    public bool andardirAtena;

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "PlayersAtaqueColisor")
        {
            inimigovida = 0;
            MenosVida();
        }

        Debug.Log("HITHIT");
        ball = true;
        // Every contact, whatever its tag, turns on ball and adds 1 to moveSpeed, so speed grows
        // with each bounce up to the cap of 75.
        moveSpeed += 1;
        if (collision.gameObject.tag == "Atena")
        {
            Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
        }

        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("HiTou");
            ball = true;
            StartCoroutine(Hit());
        }

        if (collision.gameObject.tag == "GroundedUp")
        {
            // Walls replace the velocity, and the next Update rescales it to three times
            // moveSpeed. For example, with moveSpeed 20 before this hit, (0,0,-30) becomes
            // (0,0,-63).
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
            Debug.Log("U");
        }

        if (collision.gameObject.tag == "GroundedRight")
        {
            // Both side walls add 10 to z and take their x speed from the inspector values x and
            // xx.
            rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10);
            Debug.Log("R");
        }

        if (collision.gameObject.tag == "GroundedLeft")
        {
            rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z + 10);
            Debug.Log("L");
        }

        if (collision.gameObject.tag == "GroundedDown")
        {
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30);
            Debug.Log("D");
        }
    }

    public virtual void Ignore()
    {
        Physics.IgnoreLayerCollision(0, 8, false);
    }

    /// <summary>
    /// Together with Awake, this keeps the collider off for the first second after spawning.
    /// </summary>
    public virtual IEnumerator active()
    {
        yield return new WaitForSeconds(1);
        collider.enabled = true;
    }

    public virtual IEnumerator Hit()
    {
        // Player contact keeps atacando on for five seconds, so Update plays Correndo at triple
        // speed unless a later Play call replaces it.
        atacando = true;
        yield return new WaitForSeconds(5);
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

    /// <summary>
    /// Slows almost to a halt and steers toward the target for half a second, then sets moveSpeed
    /// to 30. The zero wait resumes on a later frame, so at least one Update steers at 90 before
    /// steering and the podeatacar block end.
    /// </summary>
    public virtual IEnumerator LGpos()
    {
        moveSpeed = 0.1f;
        leghtchangeposition = true;
        podeatacar = true;
        yield return new WaitForSeconds(0.5f);
        moveSpeed = 30;
        yield return new WaitForSeconds(0);
        leghtchangeposition = false;
        podeatacar = false;
    }

    /// <summary>
    /// Reads the stored count from PlayerPrefs rather than the field, so increments made by other
    /// enemies since this one's last Update are kept.
    /// </summary>
    public virtual void MenosVida()
    {
        UnityEngine.Object.Instantiate(explosaoninja, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos") + 1;
        PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
    }

    public GameObject[] EspCoinPrefabs;
}
