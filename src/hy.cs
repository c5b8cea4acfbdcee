/*
 * Runs one outfit-shop panel seen through camera cam4. Start loads the ownership, selection and
 * coin values from PlayerPrefs. Each Update then saves the panel state, re-reads the coins and the
 * current player slot, and handles a left click on a named collider under the mouse. Last, it
 * works out which buttons, price label and button texture to show. Clicking a custom tile moves
 * the camera down to y -37, and clicking a basic tile moves it back to y 13. Buying costs 20
 * silver and needs slot 1 to be current.
 */
using UnityEngine;
	
	[System.Serializable]
public class hy : MonoBehaviour {

	public AudioSource SoundUnlock;
	public AudioSource soundSelect;
	public int Player3;
	public int sss2;
	public int madararoupa0;
	public int madararoupa1;
	public int madararoupa1Selecionada;
	public Camera cam4;
	public GUIText MoedasParaAbrirroupamadara1;
	public GUIText MoedasParaAbrirroupamadara2;
	public GameObject Select1;
	public GameObject unlock1;
	public int NumeroDaPlayer;
	public int dinheiroSilver;
	public Texture selectedimg;
	public Texture selectimg;

/// <summary>
/// Caches the saved values once. PlayerPrefs.GetInt returns 0 for keys that were never saved, so a
/// new profile starts with the outfit locked, unselected and with no coins.
/// </summary>
public		void Start () {
	sss2 = PlayerPrefs.GetInt("SSS2");

	madararoupa0 = PlayerPrefs.GetInt("madaraRoupa0");
	madararoupa1 = PlayerPrefs.GetInt("madaraRoupa1");
	madararoupa1Selecionada = PlayerPrefs.GetInt("MadaraRoupa");

	dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
	Player3 = PlayerPrefs.GetInt("unlockPlayer4");
	}
public	void Update () {
	// Saves sss2 every frame so that a click from the previous frame reaches storage; the read
	// that follows just returns the same value.
	PlayerPrefs.SetInt("SSS2", sss2);
	sss2 = PlayerPrefs.GetInt("SSS2");


	// sss2 becomes 1 when a custom tile is opened while the outfit is locked, which shows the
	// 20-coin price; 0 from a basic tile blanks the price.
	if (sss2 == 1 && cam4.active) {
		MoedasParaAbrirroupamadara1.text = "20";
		MoedasParaAbrirroupamadara2.text = " ";
	}
	if (sss2 == 0 && cam4.active) {
		MoedasParaAbrirroupamadara1.text = " ";

	}

	// This runs before click handling, so a selection made in this frame is stored on the next
	// frame.
	PlayerPrefs.SetInt("MadaraRoupa", madararoupa1Selecionada);
	// The texture is reset to the unselected image every frame and swapped at the end only while
	// the outfit is selected, so clearing the selection reverts it.
	Select1.renderer.material.mainTexture = selectimg;


	// Re-read every frame so that coins spent and slider moves made elsewhere show up here.
	dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
	NumeroDaPlayer = PlayerPrefs.GetInt("NumerodaPosDoSlideDePlayers");
	Player3= PlayerPrefs.GetInt("unlockPlayer4");
			RaycastHit hit = new RaycastHit(); 
			Ray ray = cam4.ScreenPointToRay(Input.mousePosition); 
			// Every branch repeats the raycast with the same ray and sees the same collider, so at
			// most one collider name matches per click.
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom1madara1"){

					soundSelect.Play();
					Vector3 v32 = cam4.transform.position;
					v32.y = -37;
					cam4.transform.position = v32;

					// The price is flagged for display only while the outfit is not owned.
					if (madararoupa1 == 0)
						sss2 = 1;

				}
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom1madara2"){

				soundSelect.Play();

				Vector3 v32 = cam4.transform.position;
				v32.y = -37;
				cam4.transform.position = v32;


				if (madararoupa1 == 0)
					sss2 = 1;

			}
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom1madara3"){

				soundSelect.Play();

				Vector3 v32 = cam4.transform.position;
				v32.y = -37;
				cam4.transform.position = v32;


				if (madararoupa1 == 0)
					sss2 = 1;

			}
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom1madara4"){

				soundSelect.Play();

				Vector3 v32 = cam4.transform.position;
				v32.y = -37;
				cam4.transform.position = v32;


				if (madararoupa1 == 0)
					sss2 = 1;

			}
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom0Basicmadara1"){
				soundSelect.Play();

				Vector3 v32 = cam4.transform.position;
				v32.y = 13;
				cam4.transform.position = v32;
				// A basic tile sets the selection to -1, which is not 1, so the selected texture
				// is dropped at the end of this Update. Setting sss2 to 0 blanks the price.
				madararoupa0 = -1;
				madararoupa1Selecionada = -1;

				PlayerPrefs.SetInt("madaraRoupa0", madararoupa0);
				sss2 = 0;
			}
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom0Basicmadara2"){
				soundSelect.Play();

				Vector3 v32 = cam4.transform.position;
				v32.y = 13;
				cam4.transform.position = v32;
				madararoupa0 = -1;
				madararoupa1Selecionada = -1;

				PlayerPrefs.SetInt("madaraRoupa0", madararoupa0);
				sss2 = 0;
			}
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom0Basicmadara3"){
				soundSelect.Play();

				Vector3 v32 = cam4.transform.position;
				v32.y = 13;
				cam4.transform.position = v32;
				madararoupa0 = -1;
				madararoupa1Selecionada = -1;

				PlayerPrefs.SetInt("madaraRoupa0", madararoupa0);
				sss2 = 0;
			}
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupacustom0Basicmadara4"){
				soundSelect.Play();

				Vector3 v32 = cam4.transform.position;
				v32.y = 13;
				cam4.transform.position = v32;
				madararoupa0 = -1;
				madararoupa1Selecionada = -1;

				PlayerPrefs.SetInt("madaraRoupa0", madararoupa0);
				sss2 = 0;
			}
			// The purchase needs Select1 hidden (the block below hides it only while the outfit is
			// not owned), slot 1 current and at least 20 coins. For example, 35 coins become 15,
			// and both values are saved immediately.
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "roupaunlockmadara1Obj2" && Select1.active == false && NumeroDaPlayer == 1 && dinheiroSilver >= 20){
			Debug.Log(1222222222222223);
			SoundUnlock.Play();
			madararoupa1 = 1;
			PlayerPrefs.SetInt("madaraRoupa1", madararoupa1);
			dinheiroSilver = dinheiroSilver - 20;
			PlayerPrefs.SetInt("DinheiroSilver", dinheiroSilver);
				}
			// Marks the outfit as owned and selected. Only madaraRoupa1 is saved here; MadaraRoupa
			// follows on the next frame.
			if(Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(ray,out hit) && hit.collider.name == "Selectroupamadara1"){
			madararoupa1 = 1;
			madararoupa1Selecionada = 1;
			PlayerPrefs.SetInt("madaraRoupa1", madararoupa1);
			soundSelect.Play();
			}

		// Runs after the clicks, so a purchase swaps the unlock button for Select in the same
		// frame. An ownership value above 1 matches neither branch and leaves the buttons as they
		// are.
		if (madararoupa1 == 1 && NumeroDaPlayer == 1) {
			Select1.active = true;
			unlock1.active = false;
			MoedasParaAbrirroupamadara1.active = false;

				} else if (madararoupa1 < 1 && NumeroDaPlayer == 1) {
			Select1.active = false;
			unlock1.active = true;
			MoedasParaAbrirroupamadara1.active = true;
					}

		// Hides the price for slot 0 and any slot above 1; negative slots are not caught here.
		if (NumeroDaPlayer == 0 || NumeroDaPlayer > 1) {
			MoedasParaAbrirroupamadara1.active = false;
				}


		// Placed last so that it overrides the label visibility set above.
		if (madararoupa1Selecionada == 1) {
			Select1.renderer.material.mainTexture = selectedimg;
			MoedasParaAbrirroupamadara1.active = false;
		}
	}
}
