/*
 * Destroys its object tempopradestruir seconds after its first frame, so a value of 3 gives three
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class DESTROYobjectsTime : MonoBehaviour {


	public float tempopradestruir;
	
	// Update is called once per frame
	void Update () {
		StartCoroutine(Tempodestroir());
	}
	
	IEnumerator Tempodestroir(){
		yield return new WaitForSeconds(tempopradestruir);
		Destroy(gameObject);
	}
}
