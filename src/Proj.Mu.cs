/*
 * Enemy with the same chase, wall bounce and death handling as Jokymovement, plus two attacks
 * chosen by a random roll. Entering the outer trigger area rolls and starts a short repositioning.
 * In the jutsu area a roll of 1 starts kunay, which holds the enemy almost still and then fires
 * three fuuton projectiles from the target points. In the physical area a roll of 0 spawns
 * AttackZetsu after 0.3 seconds, shows the chakra hands and plays Rasengan. podeatacar blocks both
 * inner attacks during repositioning, and kunfuma pins moveSpeed at 0.1 while kunay runs.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MuMovement : MonoBehaviour
{
    public virtual void Awake()
    {
        // Play stops only clips on the same layer, so with Rasengan on layer 1, Play calls for
        // clips on other layers leave it running.
        animation["Rasengan"]
            .layer = 1;
        animation["KunayJogar"]
            .speed = 1.5f;
        // The chakra hands stay hidden until chakrahand shows them for one second.
        chakrahandR.active = false;
        chakrahandL.active = false;
        Playerr = GameObject.FindGameObjectWithTag("Player");
        // Player is cached once here, and Update only reads its position while the object still
        // exists.
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        Physics.IgnoreLayerCollision(0, 8, true);
        collider.enabled = false;
        StartCoroutine(active());
    }

    public bool podeatacar = false;

    public int enemiesmortos;

    public GameObject explosaoninja;

    public GameObject chakrahandL;

    public GameObject chakrahandR;

    public GameObject fuuton;

    public bool kunfuma;

    public GameObject AttackZetsu;

    public GameObject target;

    public GameObject target2;

    public GameObject target3;

    public bool atacando = false;

    public bool leghtchangeposition = false;

    public virtual void Start()
    {
        rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
    }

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

    public virtual void Update()
    {
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");
        // Reapplied every frame while kunay runs, so collisions that add to moveSpeed cannot speed
        // the enemy up. At 0.1 the speed is also just high enough to skip the Parado clip below.
        if (kunfuma)
        {
            animation.Play("DismatilingM");
            moveSpeed = 0.1f;
        }

        transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized);
        if (leghtchangeposition)
        {
            rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
            ball = false;
        }

        if (atacando)
        {
            animation.Play("Rasengan");
            animation["Rasengan"].speed = 3;
        }

        if (inimigovida == 0)
        {
            GameObject EspCoinn = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)];
            UnityEngine.Object.Instantiate(EspCoinn, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.Euler(0, 0, 0));
            UnityEngine.Object.Destroy(gameObject);
        }

        if (!(moveSpeed >= 0.1f))
        {
            animation.Play("Parado");
        }

        Physics.IgnoreLayerCollision(10, 10, true);
        z = rigidbody.velocity.z;
        if (ball)
        {
            ab = rigidbody.velocity.normalized * moveSpeed * 3;
            rigidbody.velocity = ab;
        }

        if (!(moveSpeed <= 75))
        {
            moveSpeed = 75;
        }

        if (!(moveSpeed <= 1))
        {
            animation.Play("Correndo");
            animation["Correndo"].speed = 3;
        }

        // Unity's object test turns false once the player is destroyed. loc then keeps its last
        // value, and the enemy keeps heading there.
        if (Player)
        {
            loc = Player.transform.position;
        }

        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
        if (!(destinationDistance >= 20f))
        {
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

    /// <summary>
    /// Because this is a coroutine, the physical-area branch can wait 0.3 seconds before attacking.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        StartCoroutine(andardirecaoatena());
        Ignore();
        Debug.Log("PaSoU");
        if (hit.name == "AreaNinjasMoverProPlayer")
        {
            Debug.Log("Eu To na Area");
            segundoAtaque();
            StartCoroutine(LGpos());
        }

        // Each entry into the jutsu area rerolls. Integer Random.Range excludes its upper bound,
        // so the roll is 0 or 1 with equal chance, and only 1 fires kunay.
        if (hit.name == "AreaNinjasJutsus" && !podeatacar)
        {
            segundoAtaque();
            Debug.Log("Eu To na Area Menor");
            if (randonsegundoattack == 1)
            {
                StartCoroutine(kunay());
            }
        }

        if (hit.name == "AreaNinjasFisicos" && !podeatacar)
        {
            Debug.Log("Eu To na Area Menor");
            // No new roll happens here; this uses whatever segundoAtaque last stored. So entering
            // the physical area right after a jutsu-area roll of 1 starts no attack.
            if (randonsegundoattack == 0)
            {
                yield return new WaitForSeconds(0.3f);
                // Spawns at target's position after the delay, so it follows wherever the enemy
                // moved during the wait.
                GameObject clone = (GameObject)UnityEngine.Object.Instantiate(AttackZetsu, target.transform.position, target.transform.rotation);
                StartCoroutine(chakrahand());
                // Keeps atacando on for one second, so Update plays Rasengan at triple speed.
                StartCoroutine(Hit());
                atk();
            }
        }
    }

    public bool ball;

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
        // Every contact adds 1 to moveSpeed and turns on ball, but while kunay runs the per-frame
        // pin from kunfuma overrides the speed.
        moveSpeed += 1;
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
            // Walls replace the velocity, and the next Update rescales it to three times
            // moveSpeed.
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
            Debug.Log("U");
        }

        if (collision.gameObject.tag == "GroundedRight")
        {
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

    public virtual IEnumerator active()
    {
        yield return new WaitForSeconds(1);
        collider.enabled = true;
    }

    public virtual IEnumerator Hit()
    {
        atacando = true;
        yield return new WaitForSeconds(1);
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
    /// Repositions the same way as the other enemy but resumes at moveSpeed 20, which means 60
    /// units per second while steering. podeatacar blocks the inner attacks until it ends.
    /// </summary>
    public virtual IEnumerator LGpos()
    {
        moveSpeed = 0.1f;
        leghtchangeposition = true;
        podeatacar = true;
        yield return new WaitForSeconds(0.5f);
        moveSpeed = 20;
        yield return new WaitForSeconds(0);
        leghtchangeposition = false;
        podeatacar = false;
    }

    /// <summary>
    /// For the first second, leghtchangeposition steers toward the player at 0.3 units per second
    /// (moveSpeed 0.1 times 3) while DismatilingM plays. The three projectiles then launch along
    /// each target's forward axis. Half a second later normal movement resumes at moveSpeed 20 with
    /// ball on, which gives 60 units per second.
    /// </summary>
    public virtual IEnumerator kunay()
    {
        kunfuma = true;
        leghtchangeposition = true;
        yield return new WaitForSeconds(1);
        GameObject clone = (GameObject)UnityEngine.Object.Instantiate(fuuton, target.transform.position, target.transform.rotation);
        // AddForce uses the default force mode, so the push is spread over one physics step and
        // its effect depends on each clone's mass.
        clone.rigidbody.AddForce(clone.transform.forward * 3000);
        GameObject clone2 = (GameObject)UnityEngine.Object.Instantiate(fuuton, target2.transform.position, target2.transform.rotation);
        clone2.rigidbody.AddForce(clone2.transform.forward * 3000);
        GameObject clone3 = (GameObject)UnityEngine.Object.Instantiate(fuuton, target3.transform.position, target3.transform.rotation);
        clone3.rigidbody.AddForce(clone3.transform.forward * 3000);
        leghtchangeposition = false;
        yield return new WaitForSeconds(0.5f);
        kunfuma = false;
        moveSpeed = 20;
        ball = true;
    }

    public virtual void MenosVida()
    {
        // Reads the stored count from PlayerPrefs rather than the field, so increments made by
        // other enemies since the last Update are kept.
        UnityEngine.Object.Instantiate(explosaoninja, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos") + 1;
        PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
    }

    public virtual void segundoAtaque()
    {
        randonsegundoattack = UnityEngine.Random.Range(0, 2);
    }

    /// <summary>
    /// Shows both hands for one second. If a second call starts within that second, the earlier
    /// call hides the hands first, cutting the second one short.
    /// </summary>
    public virtual IEnumerator chakrahand()
    {
        chakrahandR.active = true;
        chakrahandL.active = true;
        yield return new WaitForSeconds(1);
        chakrahandR.active = false;
        chakrahandL.active = false;
    }

    public virtual void atk()
    {
    }

    public GameObject[] EspCoinPrefabs;
}
