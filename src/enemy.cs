/*
 * An enemy that chases the object tagged "Atena" and bounces off walls tagged GroundedUp, Down,
 * Left and Right. Each collision makes it faster. Touching the player takes away one health. At
 * zero health it drops a random coin prefab and destroys itself. Its collider is off for its first
 * 3 seconds. OnDestroy sends "QuantEnemies" to the object named "voceganhou" for every
 * destruction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class enemy : MonoBehaviour
{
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

	public GameObject voceganhou;

	public virtual void Awake()
	{
		Playerr = GameObject.FindGameObjectWithTag("Player");
		voceganhou = GameObject.Find("voceganhou");
		// A global physics setting that affects every object. Ignore turns it back off on any
		// trigger entry.
		Physics.IgnoreLayerCollision(0, 8, true);
		collider.enabled = false;
		StartCoroutine_Auto(active());
	}

	public virtual void Start()
	{
		// Aims from the current position toward destinationPosition as it stands before the first
		// Update replaces it with the target.
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
	}

	public virtual void Update()
	{
		// Checked with ==, so only an exact zero triggers the drop. The coin spawns at height 7.
		if (inimigovida == 0)
		{
			GameObject original = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)];
			Instantiate(original, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.Euler(0, 0, 0));
			Destroy(gameObject);
		}
		if (!(moveSpeed >= 1))
		{
			animation.Play("rigAction_002");
		}
		Physics.IgnoreLayerCollision(10, 10, true);
		z = rigidbody.velocity.z;
		// While ball is set, speed is forced to three times moveSpeed every frame. With moveSpeed
		// 10 the enemy moves at 30, and the cap of 50 below limits it to 150. atacar clears ball.
		if (ball)
		{
			Vector3 vector = rigidbody.velocity.normalized * moveSpeed * 3f;
			rigidbody.velocity = vector;
		}
		if (moveSpeed >= 50)
		{
			moveSpeed = 50;
		}
		// The Player field holds the Atena transform, so it is the chase target and the receiver
		// of "Liberado" in OnCollisionEnter.
		Player = GameObject.FindGameObjectWithTag("Atena").transform;
		if (ataque)
		{
			// destinationDistance still holds last frame's value, because it is only computed
			// further down.
			if (destinationDistance < 50f)
			{
				animation.Play("rigAction_006");
			}
		}
		// The walk does not replace the attack played just above.
		if (!(moveSpeed <= 1) && !(ataque && destinationDistance < 50f))
		{
			animation.Play("rigAction_007");
			animation["rigAction_007"].speed = 3f;
		}
		loc = Player.transform.position;
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
		// Runs on every frame in range, so several atacar coroutines overlap and ataque stays set
		// until one second after the last one.
		if (destinationDistance < 20f)
		{
			StartCoroutine_Auto(atacar());
		}
		destinationPosition = loc;
		Vector3 vector2 = loc;
		Quaternion quaternion = Quaternion.LookRotation(vector2 - transform.position);
		myTransform.rotation = quaternion;
	}

	public virtual System.Collections.IEnumerator atacar()
	{
		ball = false;
		ataque = true;
		yield return new WaitForSeconds(1f);
		ataque = false;
	}

	/// <summary>
	/// Unity runs this handler as a coroutine. On contact with the player the health loss waits 0.3
	/// seconds. The wall branches zero the vertical speed. Up and Down set the z speed to -30 or
	/// 30. Right and Left take their x speed from the fields x and xx and add 10 to z.
	/// </summary>
	public virtual System.Collections.IEnumerator OnCollisionEnter(Collision collision)
	{
		Debug.Log("HITHIT");
		ball = true;
		moveSpeed = moveSpeed + 1;
		if (collision.gameObject.tag == "Atena")
		{
			Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
		}
		if (collision.gameObject.tag == "Player")
		{
			Debug.Log("HiTou");
			Player.SendMessage("Liberado", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(0.3f);
			inimigovida--;
			Hit();
		}
		if (collision.gameObject.tag == "GroundedUp")
		{
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30f);
			Debug.Log("U");
		}
		if (collision.gameObject.tag == "GroundedRight")
		{
			rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10f);
			Debug.Log("R");
		}
		if (collision.gameObject.tag == "GroundedLeft")
		{
			rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z + 10f);
			Debug.Log("L");
		}
		if (collision.gameObject.tag == "GroundedDown")
		{
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30f);
			Debug.Log("D");
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Any trigger, whatever its tag, does this.
		StartCoroutine_Auto(andardirecaoatena());
		Ignore();
		Debug.Log("PaSoU");
	}

	public virtual void Ignore()
	{
		Physics.IgnoreLayerCollision(0, 8, false);
	}

	public virtual System.Collections.IEnumerator active()
	{
		yield return new WaitForSeconds(3f);
		collider.enabled = true;
	}

	public virtual void Hit()
	{
	}

	public virtual System.Collections.IEnumerator andardirecaoatena()
	{
		andardirAtena = true;
		yield return new WaitForSeconds(0.5f);
		andardirAtena = false;
	}

	public virtual void OnDestroy()
	{
		voceganhou.SendMessage("QuantEnemies", SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Main()
	{
	}
}
