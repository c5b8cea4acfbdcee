using UnityEngine;

public class chakrahandeffect : MonoBehaviour {
	public GameObject target;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	// Orbits target around world up at 300 degrees per second, scaled by frame time.
	transform.RotateAround (target.transform.position, Vector3.up, -300 * Time.deltaTime);
	}
}
