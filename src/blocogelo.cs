/*
 * An ice block that breaks after three clicks on its collider. Each click lowers Gelovida. At zero
 * it sends "Liberado" to the object tagged "Player", spawns the icebreak prefab and destroys
 * itself. OnDestroy sends "Liberado" again.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class blocogelo : MonoBehaviour
{
	public GameObject Player;

	public Transform myTransform;

	public Vector3 destinationPosition;

	public int Gelovida;

	public GameObject icebreak;

	public blocogelo()
	{
		Gelovida = 3;
	}

	public virtual void Start()
	{
		myTransform = transform;
		destinationPosition = myTransform.position;
	}

	public virtual void Update()
	{
		// Looked up every frame so the reference is current when OnDestroy uses it.
		Player = GameObject.FindGameObjectWithTag("Player");
		Plane plane = new Plane(Vector3.up, myTransform.position);
		float enter = 0f;
		RaycastHit raycastHit = default(RaycastHit);
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 point = ray.GetPoint(enter);
		Quaternion quaternion = Quaternion.LookRotation(point - transform.position);
		if (Input.GetMouseButtonDown(0))
		{
			// A hotControl of 0 means no GUI control holds the mouse, so clicks on GUI elements do
			// not hit the block.
			if (GUIUtility.hotControl == 0)
			{
				// collider.Raycast tests only this block's own collider, up to 100000 units. The
				// object must also be tagged "Gelo" to lose life.
				if (collider.Raycast(ray, out raycastHit, 100000f))
				{
					if (raycastHit.transform.tag == "Gelo")
					{
						Debug.DrawLine(ray.origin, raycastHit.point);
						Debug.Log("Gellllooo");
						Gelovida--;
					}
				}
				if (Gelovida == 0)
				{
					Player.SendMessage("Liberado", SendMessageOptions.DontRequireReceiver);
					Destroy(gameObject);
					// Destroy takes effect at the end of the frame, so transform is still usable
					// here.
					Instantiate(icebreak, transform.position, transform.rotation);
				}
			}
		}
	}

	public virtual void OnDestroy()
	{
		Player.SendMessage("Liberado", SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Main()
	{
	}
}
