using UnityEngine;

[System.Serializable]
public class Coins : MonoBehaviour {

	public GameObject efeitopegarmoeda;


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		//desativa colisão bullet player e enemy
		Physics.IgnoreLayerCollision(14, 10 ,true);
		Physics.IgnoreLayerCollision(14, 11 ,true);
		Physics.IgnoreLayerCollision(14, 14 ,true);
	}

    public virtual void OnCollisionEnter(Collision collision) {
		// A Player hit only spawns the pickup effect; this script never destroys the coin itself.
		if (collision.gameObject.tag == "Player"){
			Instantiate(efeitopegarmoeda, transform.position, transform.rotation);
		}
		
	}
}
