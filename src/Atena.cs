/*
 * Plays an idle animation until struck, then plays a second clip, spawns the AtenaCosmoesplosao
 * effect after two seconds, messages Derrota with Perdeu and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Atena : MonoBehaviour {
	
	public float moveSpeed;
	
	public GameObject AtenaCosmoesplosao;
	public GameObject Derrota;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(moveSpeed == 0)
		animation.Play("rigAction");
	}
	
	IEnumerator OnCollisionEnter(Collision collision){
		// A nonzero speed stops Update from replaying rigAction.
		moveSpeed = 10;
		animation.CrossFade("rigAction_002");
		yield return new WaitForSeconds(2);
		Instantiate(AtenaCosmoesplosao,transform.position,transform.rotation);
		Derrota.SendMessage("Perdeu",SendMessageOptions.DontRequireReceiver);
		Destroy(gameObject);
	}
}
