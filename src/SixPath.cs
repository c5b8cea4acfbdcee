/*
 * After half a second, spawns a copy of each of the four path prefabs at its matching target's
 * pose. One second later it destroys copies 1 to 3, shows effect1, and pushes copy 0 along this
 * object's forward axis. Copy 0 needs a Rigidbody for that push.
 */
using UnityEngine;
using System.Collections;

public class SixPath : MonoBehaviour {
	public GameObject[] paths = new GameObject[4];
	public GameObject[] target = new GameObject[4];
	public GameObject effect1;
	public GameObject[] pathss= new GameObject[4];
	
	// Use this for initialization
	void Start () {
		// The effect stays hidden until the moment of the push.
		effect1.active = false;
		StartCoroutine(SixPathApear());
	}
	
	IEnumerator SixPathApear()
	{
		yield return new WaitForSeconds(0.5f);
		for(int i=0; i < 4; i++)
		{
			GameObject clone = Instantiate(paths[i],target[i].transform.position,target[i].transform.rotation)as GameObject;
			pathss[i] = clone;
		}
		yield return new WaitForSeconds(1);

		for(int i=1; i < 4; i++){
			Destroy(pathss[i]);}
		effect1.active = true;
		pathss[0].rigidbody.AddForce(transform.forward * 3000);
	}
}
