/*
 * Runs another outfit-shop panel seen through camera cam4, reading and writing PlayerPrefs. Start
 * caches the ownership, selection and coin values. Each Update saves the panel state, re-reads the
 * coins and the current player slot, and reacts to a left click on a named collider. It then
 * recomputes the button, price-label and texture state. Custom tiles move the camera to y -37 and
 * basic tiles to y 13. The purchase costs 40 silver and needs slot 4 to be current.
 */
using UnityEngine;
	
	[System.Serializable]
public class hz : MonoBehaviour {

	public AudioSource SoundUnlock;
	public AudioSource soundSelect;
	public int Player4;
	public int sss5;
	public int kakashiroupa0;
	public int kakashiroupa1;
	public int kakashiroupa1Selecionada;
	public Camera cam4;
	public GUIText MoedasParaAbrirroupakakashi1;
	public GUIText MoedasParaAbrirroupakakashi2;
	public GameObject Select1;
	public GameObject unlock1;
	public int NumeroDaPlayer;
	public int dinheiroSilver;
	public Texture selectedimg;
	public Texture selectimg;
	
/// <summary>
/// Keys that were never saved read as 0, so a new profile has the outfit locked and unselected.
/// </summary>
public		void Start () {
	sss5 = PlayerPrefs.GetInt("SSS5");
	
	kakashiroupa0 = PlayerPrefs.GetInt("kakashiRoupa0");
	kakashiroupa1 = PlayerPrefs.GetInt("kakashiRoupa1");
	kakashiroupa1Selecionada = PlayerPrefs.GetInt("KakashiRoupa");
	
	dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
	Player4 = PlayerPrefs.GetInt("unlockPlayer4");
}
public	void Update () {
	// The write keeps storage in step with sss5 after a click; reading it back gives the same
	// value.
	PlayerPrefs.SetInt("SSS5", sss5);
	sss5 = PlayerPrefs.GetInt("SSS5");

	
	// sss5 at 1 shows the 40-coin price; at 0 it blanks the price.
	if (sss5 == 1 && cam4.active) {
		MoedasParaAbrirroupakakashi1.text = "40";
		MoedasParaAbrirroupakakashi2.text = " ";
	}
	if (sss5 == 0 && cam4.active) {
		MoedasParaAbrirroupakakashi1.text = " ";
		
	}
	
	// Saved before click handling, so a selection changed in this frame is stored one frame later.
	PlayerPrefs.SetInt("KakashiRoupa", kakashiroupa1Selecionada);
	// Defaults to the unselected texture every frame; the final block swaps it in only while the
	// selection equals 1.
	Select1.renderer.material.mainTexture = selectimg;
	
	
	// Coins and slot position are re-read each frame so that changes made elsewhere are picked up.
	dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
	NumeroDaPlayer = PlayerPrefs.GetInt("NumerodaPosDoSlideDePlayers");
	Player4= PlayerPrefs.GetInt("unlockPlayer4");
	RaycastHit hit = new RaycastHit(); 
	Ray ray = cam4.ScreenPointToRay(Input.mousePosition); 
	// Each branch casts the same mouse ray again, so a single click matches at most one collider
	// name.
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom1kakashi1"){
		
		soundSelect.Play();
		Vector3 v32 = cam4.transform.position;
		v32.y = -37;
		cam4.transform.position = v32;
		

			// The price flag is set whether or not the outfit is owned. The owned branch below
			// keeps the label hidden even so.
			sss5 = 1;
		
	}
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom1kakashi2"){
		
		soundSelect.Play();
		
		Vector3 v32 = cam4.transform.position;
		v32.y = -37;
		cam4.transform.position = v32;
		

			sss5 = 1;
		
	}
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom1kakashi3"){
		
		soundSelect.Play();
		
		Vector3 v32 = cam4.transform.position;
		v32.y = -37;
		cam4.transform.position = v32;
		

			sss5 = 1;
		
	}
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom1kakashi4"){
		
		soundSelect.Play();
		
		Vector3 v32 = cam4.transform.position;
		v32.y = -37;
		cam4.transform.position = v32;
		

			sss5 = 1;
		
	}
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom0Basickakashi1"){
		soundSelect.Play();
		
		Vector3 v32 = cam4.transform.position;
		v32.y = 13;
		cam4.transform.position = v32;
		// A basic tile clears the selection to -1, so the texture reverts at the end of this
		// Update, and hides the price through sss5 = 0.
		kakashiroupa0 = -1;
		kakashiroupa1Selecionada = -1;

		PlayerPrefs.SetInt("kakashiRoupa0", kakashiroupa0);
		sss5 = 0;
	}
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom0Basickakashi2"){
		soundSelect.Play();
		
		Vector3 v32 = cam4.transform.position;
		v32.y = 13;
		cam4.transform.position = v32;
		kakashiroupa0 = -1;
		kakashiroupa1Selecionada = -1;

		PlayerPrefs.SetInt("kakashiRoupa0", kakashiroupa0);
		sss5 = 0;
	}
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom0Basickakashi3"){
		soundSelect.Play();
		
		Vector3 v32 = cam4.transform.position;
		v32.y = 13;
		cam4.transform.position = v32;
		kakashiroupa0 = -1;
		kakashiroupa1Selecionada = -1;

		PlayerPrefs.SetInt("kakashiRoupa0", kakashiroupa0);
		sss5 = 0;
	}
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom0Basickakashi4"){
		soundSelect.Play();
		
		Vector3 v32 = cam4.transform.position;
		v32.y = 13;
		cam4.transform.position = v32;
		kakashiroupa0 = -1;
		kakashiroupa1Selecionada = -1;

		PlayerPrefs.SetInt("kakashiRoupa0", kakashiroupa0);
		sss5 = 0;
	}
	// The purchase requires Select1 to be inactive (true only while the outfit is locked), slot 4
	// to be current and at least 40 coins. For example, 50 coins become 10, with ownership and
	// coins saved at once.
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupaunlockkakashi1Obj2" && Select1.active == false && NumeroDaPlayer == 4 && dinheiroSilver >= 40){
		Debug.Log(1222222222222223);
		SoundUnlock.Play();
		kakashiroupa1 = 1;
		PlayerPrefs.SetInt("kakashiRoupa1", kakashiroupa1);
		dinheiroSilver = dinheiroSilver - 40;
		PlayerPrefs.SetInt("DinheiroSilver", dinheiroSilver);
	}
	// Select sets the outfit as owned and selected. KakashiRoupa is written on the next frame.
	if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "Selectroupakakashi1"){
		kakashiroupa1 = 1;
		kakashiroupa1Selecionada = 1;
		PlayerPrefs.SetInt("kakashiRoupa1", kakashiroupa1);
		soundSelect.Play();
	}
	
	// Evaluated after the clicks, so a purchase shows the Select button in the same frame. Other
	// slots, or ownership values above 1, leave the buttons unchanged.
	if (kakashiroupa1 == 1 && NumeroDaPlayer == 4) {
		Select1.active = true;
		unlock1.active = false;
		MoedasParaAbrirroupakakashi1.active = false;
		
	} else if (kakashiroupa1 < 1 && NumeroDaPlayer == 4) {
		Select1.active = false;
		unlock1.active = true;
		MoedasParaAbrirroupakakashi1.active = true;
	}
	

	

	// Comes last so it overrides the price visibility set by the ownership block.
	if (kakashiroupa1Selecionada == 1) {
		Select1.renderer.material.mainTexture = selectedimg;
		MoedasParaAbrirroupakakashi1.active = false;
	}
}
}
