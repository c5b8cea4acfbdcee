/*
 * Moves a rigidbody enemy that chases the object tagged Player: each frame Update aims
 * destinationPosition at the player, caps moveSpeed at 75 and picks animations from flags. Trigger
 * volumes, matched by name, start timed coroutines (LGpos, kunay, Hit) that set flags such as
 * leghtchangeposition, kunfuma, ball and atacando, which Update then acts on. A collision with a
 * PlayersAtaqueColisor object sets inimigovida to zero and counts a kill through MenosVida, and
 * the next Update spawns a random coin and destroys the enemy. The collider stays off for the
 * first second after Awake.
 */
using System.Collections;
using UnityEngine;

public class NinjaInvokeMovement : MonoBehaviour
{
    public bool podeatacar;

    public int enemiesmortos;

    public GameObject explosaoninja;

    public GameObject fuuton;
    public bool kunfuma;
    public GameObject target;
    public GameObject target2;
    public GameObject target3;

    public bool atacando;
    public bool leghtchangeposition;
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

    void Awake()
    {
        animation["Rasengan"].layer = 1;
        animation["DotonJutsuPose"].speed = 1.5f;

        Playerr = GameObject.FindGameObjectWithTag("Player");
        Player = GameObject.FindGameObjectWithTag("Player").transform;

        // This is a global physics setting, so it affects every object on layers 0 and 8 until any
        // enemy's first trigger calls Ignore.
        Physics.IgnoreLayerCollision(0, 8, true);
        collider.enabled = false;
        StartCoroutine(active());
    }

    // Use this for initialization
    private void Start()
    {
        // Start runs before the first Update, so this launch uses whatever destinationPosition and
        // moveSpeed hold at that point.
        rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
    }

    // Update is called once per frame
    private void Update()
    {
        // The counter is re-read from PlayerPrefs every frame; MenosVida increments the value
        // another enemy saved most recently.
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");

        if (kunfuma)
        {
            animation.Play("DotonJutsuPose");
            moveSpeed = 0.1f;
        }

        // Turns the enemy to face its direction of travel every frame.
        transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized);

        if (leghtchangeposition)
        {
            // Re-aims at the destination each frame at three times moveSpeed, so 20 gives 60 units
            // per second; clearing ball stops the branch below from overriding the direction.
            rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
            ball = false;
        }

        if (atacando)
        {
            animation.Play("Rasengan");
            animation ["Rasengan"].speed = 3;
        }
        // Any path that sets inimigovida to zero drops the coin and destroys the enemy here on the
        // next frame.
        if (inimigovida == 0)
        {
            // Random.Range with integers excludes the upper bound, so any index from 0 to Length
            // minus 1 can be picked.
            var coinPrefabS = EspCoinPrefabs[Random.Range(0, EspCoinPrefabs.Length)];
            Instantiate(coinPrefabS, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.Euler( 0, 0, 0));
            Destroy(gameObject);
        }
        // Idle plays only below 0.1 and running only above 1, so the 0.1 set by kunfuma leaves the
        // jutsu pose playing.
        if (moveSpeed < 0.1f)
        {
            animation.Play("Parado");
        }
        Physics.IgnoreLayerCollision(10, 10, true);
        z = rigidbody.velocity.z;
        // Keeps the current direction but rescales the speed; each collision adds 1 to moveSpeed,
        // so bounces speed up until the cap gives 225 units per second.
        if (ball)
        {
            Vector3 x = rigidbody.velocity.normalized * moveSpeed * 3;
            rigidbody.velocity = x;
        }
        if (moveSpeed > 75)
        {
            moveSpeed = 75;
        }
        if (moveSpeed > 1)
        {
            animation.Play("Correndo");
            animation ["Correndo"].speed = 3;
        }
        // If the player is gone, loc keeps its last position and the enemy keeps heading there.
        if (Player)
        {
            loc = Player.transform.position;
        }
        // Measures against the previous frame's destination, since it is reassigned below; while
        // within 20 units a new atacar coroutine starts every frame.
        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
        if (destinationDistance < 20)
        {
            StartCoroutine(atacar());
        }
        destinationPosition = loc;
    }

    private IEnumerator atacar()
    {
        ataque = true;
        yield return new WaitForSeconds(1);
        ataque = false;
    }

    /// <summary>
    /// Every trigger entry, whatever its name, starts andardirecaoatena and calls Ignore;
    /// podeatacar, set during LGpos, blocks kunay and Hit.
    /// </summary>
    private void OnTriggerEnter(Collider hit)
    {
        StartCoroutine(andardirecaoatena());
        Ignore();
        Debug.Log("PaSoU");
        if (hit.name == "AreaNinjasMoverProPlayer")
        {
            Debug.Log("Eu To na Area");
            StartCoroutine(LGpos());
        }
        if (hit.name == "AreaNinjasJutsus")
        {
            if (!podeatacar)
            {
                Debug.Log("Eu To na Area Menor");
                StartCoroutine(kunay());
            }
        }
        if (hit.name == "AreaNinjasFisicos")
        {
            if (!podeatacar)
            {
                Debug.Log("Eu To na Area Menor");
                StartCoroutine(Hit());
            }
        }
    }

    /// <summary>
    /// Every collision, not only with the tags below, turns on ball and adds 1 to moveSpeed.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "PlayersAtaqueColisor")
        {
            inimigovida = 0;
            MenosVida();
        }
        Debug.Log("HITHIT");
        ball = true;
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
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
            Debug.Log("U");
        }
        if (collision.gameObject.tag == "GroundedRight")
        {
            // Uses the float fields x and xx, not the local vector x in Update.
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

    public void Ignore()
    {
        Physics.IgnoreLayerCollision(0, 8, false);
    }

    public IEnumerator active()
    {
        yield return new WaitForSeconds(1);
        collider.enabled = true;
    }

    public IEnumerator Hit()
    {
        atacando = true;
        yield return new WaitForSeconds(1);
        atacando = false;
    }

    public IEnumerator andardirecaoatena()
    {
        andardirAtena = true;
        yield return new WaitForSeconds(0.5f);
        andardirAtena = false;
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// For 0.5 s the enemy re-aims at 0.3 units per second, then gets speed 20 for about one more
    /// frame of steering at 60 before the flags clear.
    /// </summary>
    public IEnumerator LGpos()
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
    /// Fires one fuuton from each of the three target transforms along its forward axis, then after
    /// 0.5 s resumes at speed 20 with ball on, keeping its current heading at 60 units per second.
    /// </summary>
    public IEnumerator kunay()
    {
        kunfuma = true;
        leghtchangeposition = true;
        yield return new WaitForSeconds(1);
        var clone = (GameObject)Instantiate(fuuton, target.transform.position, target.transform.rotation);
        clone.rigidbody.AddForce(clone.transform.forward * 3000);
        var clone2 = (GameObject)Instantiate(fuuton, target2.transform.position, target2.transform.rotation);
        clone2.rigidbody.AddForce(clone2.transform.forward * 3000);
        var clone3 = (GameObject)Instantiate(fuuton, target3.transform.position, target3.transform.rotation);
        clone3.rigidbody.AddForce(clone3.transform.forward * 3000);
        leghtchangeposition = false;
        yield return new WaitForSeconds(0.5f);


        kunfuma = false;
        moveSpeed = 20;
        ball = true;
    }

    public void MenosVida()
    {

        // The explosion spawns at height 5 under the enemy; the destruction itself happens in the
        // next Update.
        Instantiate(explosaoninja, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
        // Increments the saved value and saves it straight back, so the saved kill count goes up
        // by one per defeat, even for two defeats in one physics step.
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos") + 1;
        
        PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
    }
}
