using UnityEngine;

[System.Serializable]
public class Heart : MonoBehaviour {
	public GameObject efeitopegarheart;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Global setting: all layer-14 objects stop colliding with layers 10, 11 and 14, each
		// frame.
		Physics.IgnoreLayerCollision(14,10,true);
		Physics.IgnoreLayerCollision(14,11,true);
		Physics.IgnoreLayerCollision(14,14,true);
	}
	
	public void OnCollisionEnter (Collision collision){
		if (collision.gameObject.tag=="Player")Instantiate(efeitopegarheart, transform.position, transform.rotation);
	}
}
