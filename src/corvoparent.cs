/*
 * Attaches a behaviour whose Start and Update both do nothing.
 */
using UnityEngine;
[System.Serializable]
public class corvoparent : MonoBehaviour {
	
	public virtual void Start () {
	
}
public virtual void Update () {
}
public virtual void Main () {}
}
