using UnityEngine;

public class vidat : MonoBehaviour {

	 // Codigo apenas para testes.
	 
	 public vida1 vidac;
		// Use this for initialization
		public void Start () {
	
		}
		
		// Update is called once per frame
		public void Update () 
		{	
	
		}
		
		public void OnGUI () {
		// Both buttons sit at two thirds of the width. On an 800x600 screen they are at y 230 and
		// 310.
		if (GUI.Button(new Rect((Screen.width/1.5f), Screen.height/4f + Screen.width/10, 100, 25), "Add Mais coracao")) vidac.maiscoracao(1);
		if (GUI.Button(new Rect((Screen.width/1.5f), Screen.height/4f + Screen.width/10*2, 100, 25), "menos vida")) vidac.maiscoracao(-3);
	}
}
