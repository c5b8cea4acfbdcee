using UnityEngine;

[System.Serializable]
public class NewBehaviourScript1 : MonoBehaviour {
    
	public GameObject goToTrack;
	public GameObject[] inimigos;
	public GameObject[] pointers;

	public Transform prefabicons;
	public int ina;

	public bool checar = false;

	public string[] TargetTagsa;
	public string[] TargetTags;
	public int t = 0;
	public int t1 = 0;

	// Use this for initialization
	public virtual void Start () {
	
	}

	
	// Update is called once per frame
	public virtual void Update () {

		// One more icon while there are fewer markers than enemies.
		ina = pointers.Length;
		t1 = 0;
		for(t1 = 0;t1 < inimigos.Length;t1++)
		if (ina == t1) {
			checar = true;
		}
		if(checar == true){
			icons ();
		}

		for(t = 0;t < TargetTags.Length;t++){
		    pointers = GameObject.FindGameObjectsWithTag(TargetTags[t]);

		}
		for(t = 0;t < TargetTagsa.Length;t++){
		    inimigos = GameObject.FindGameObjectsWithTag(TargetTagsa[t]);
		}
		int a;
		for(a = 0;a < inimigos.Length && a < pointers.Length;a++){
			inimigos[a].name = "cube" + ina + "n";
			pointers[a].name = "a" + inimigos.Length + "n";


		Vector3 loc = Camera.main.WorldToViewportPoint(inimigos[a].transform.position);

		
		// Viewport coordinates run 0 to 1 across the screen; beyond the small margin the target is
		// off-screen.
		if (loc.x <= -0.01f || loc.x >= 1.01f || loc.y <= -0.01f || loc.y >= 1.01f) {
			pointers[a].renderer.enabled = true;
		   
			// Keeps the marker just inside the edge, e.g. x 1.4 becomes 0.99; z is kept so the
			// depth is unchanged.
			loc.x = Mathf.Clamp(loc.x, 0.01f, 0.99f);
			loc.y = Mathf.Clamp(loc.y, 0.01f, 0.99f);
			pointers[a].transform.position=Camera.main.ViewportToWorldPoint(loc);

			
			// the position is normalized 0.0(bottom)->1.0(top) on both x and y
		}
		else{
		   pointers[a].renderer.enabled = false;
			
			// everything is fine, the icon is on the screen
		}
		}
	}
	public virtual void icons(){
	    ina -= 1;
		// Each call spawns one icon and clears checar, so Update spawns at most one per frame.
		Instantiate(prefabicons);

		checar = false;
	}


}
