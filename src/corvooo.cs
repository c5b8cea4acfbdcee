/*
 * Starts at zero scale and grows by one unit per second on every axis, with no upper limit.
 */
using UnityEngine;
[System.Serializable]
public class corvooo : MonoBehaviour {
	
	public virtual void Start () {
	
	transform.localScale = new Vector3(0,0,0);
}
public virtual void Update () {
	transform.localScale = transform.localScale + Vector3.one * 1 * Time.deltaTime;
}
public virtual void Main () {}
}
