/*
 * When it touches the object tagged "Player", it sends that object MenosVida and then destroys
 * itself; the player is looked up once, in Awake.
 */
using UnityEngine;

[System.Serializable]
public class Zetsuattack : MonoBehaviour {
	
	public GameObject Player;
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	
	void Awake() {
		
		Player = GameObject.FindGameObjectWithTag("Player"); 
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Physics.IgnoreLayerCollision( 10, 10, true );
		
	}
	
	void OnCollisionEnter(Collision collision) {
		
		if ( collision.gameObject.tag == "Player" ) 
		{
			
			Hit();
			
			Destroy (gameObject);
		}
		
	}
	public void Hit() 
	{
		
		// RequireReceiver makes Unity log an error if nothing on Player handles MenosVida.
		Player.SendMessage("MenosVida", SendMessageOptions.RequireReceiver);
		
	}
	
	
}
