/*
 * Stage selector: the stage number is stored in PlayerPrefs under NumeroDaFase and shown each
 * frame with its mission text and coin count. The next and previous buttons step the number and
 * save it. The play button loads Loading, and the menu button loads LoadingMainMenu.
 */
using UnityEngine;

[System.Serializable]
public class SelectStagae : MonoBehaviour {
	
	
	//proxima fase
	public GUITexture BotaoProximaFase;
	//fase anterior
	public GUITexture BotaoFaseAnterior;
	public GUITexture Jogar;
	public GUITexture BotaoMainMenu;
	
	public int NumeroDaFase;
	public GUIText NumeroDaFaseText;
	public GUIText MisaoTexto;
	public GUIText MoedasParaAbrirFase;
	
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	public virtual void Awake(){
		// GetInt returns 0 when the key is absent, and the wrap check in the first Update turns
		// that into 7.
		NumeroDaFase = PlayerPrefs.GetInt("NumeroDaFase");
	}
	
	// Update is called once per frame
	public virtual void Update () {

		// The text is set before the clicks are handled, so a change shows one frame later.
		NumeroDaFaseText.text = NumeroDaFase.ToString();
		
		if (Input.GetMouseButtonDown (0) && BotaoProximaFase.HitTest(Input.mousePosition))
		{
			NumeroDaFase ++;
			PlayerPrefs.SetInt("NumeroDaFase", NumeroDaFase);
		}

		if (Input.GetMouseButtonDown (0) && BotaoFaseAnterior.HitTest(Input.mousePosition))
		{
			NumeroDaFase --;
			PlayerPrefs.SetInt("NumeroDaFase", NumeroDaFase);
		}

		// The play button works only while it is enabled.
		if(Input.GetMouseButtonDown(0) && Jogar.HitTest(Input.mousePosition) && Jogar.enabled)
		{
			Application.LoadLevel("Loading");
		}

		if(Input.GetMouseButtonDown(0) && BotaoMainMenu.HitTest(Input.mousePosition))
		{
			Application.LoadLevel("LoadingMainMenu");
		}





		

		// Wrapping runs after the clicks, so stepping forward from 7 gives 8 and then 1, and
		// stepping back from 1 gives 0 and then 7. The wrapped value is saved again.
		if(NumeroDaFase > 7) 
		{
			NumeroDaFase = 1;
			PlayerPrefs.SetInt("NumeroDaFase", NumeroDaFase);
		}

		if(NumeroDaFase < 1) 
		{
			NumeroDaFase = 7;
			PlayerPrefs.SetInt("NumeroDaFase", NumeroDaFase);
		}

		if(NumeroDaFase == 1) 
		{
			MisaoTexto.text = "Defeat 3 enemies";
			MoedasParaAbrirFase.text = " ";
		}

		if(NumeroDaFase == 2) 
		{
			MisaoTexto.text = "Defeat 10 enemies";
			MoedasParaAbrirFase.text = "5";
		}

		if(NumeroDaFase == 3) 
		{
			MisaoTexto.text = "Defeat 15 enemies";
			MoedasParaAbrirFase.text = "35";
		}

		if(NumeroDaFase == 4) 
		{
			MisaoTexto.text = "Defeat 20 enemies";
			MoedasParaAbrirFase.text = "160";
		}

		if(NumeroDaFase == 5) 
		{
			MisaoTexto.text = "Defeat 30 enemies";
			MoedasParaAbrirFase.text = "200";
		}

		if(NumeroDaFase == 6) 
		{
			MisaoTexto.text = "Defeat 40 enemies";
			MoedasParaAbrirFase.text = "250";
		}

		if(NumeroDaFase == 7) 
		{
			MisaoTexto.text = "Defeat 50 enemies";
			MoedasParaAbrirFase.text = "350";
		}

	}
}
