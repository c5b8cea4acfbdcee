/*
 * Keeps this object on the Player-tagged object's position each frame, stopping once that object
 * is destroyed.
 */
using UnityEngine;

public class parentiador : MonoBehaviour
{
    public Transform target;

	void Start ()
	{
		target = GameObject.FindWithTag ("Player").transform;
	}

	void Update ()
	{
		if(target)
			gameObject.transform.position = target.transform.position;
	}

	void  Main (){}
}
