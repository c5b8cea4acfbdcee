/*
 * Shows the result screen's coin total and enemy kill count, counting the displayed kills up to
 * the stored value and saving a new high score. Awake loads the coins and the high score from
 * PlayerPrefs once. Update rereads the kill count every frame.
 */
using UnityEngine;

public class ResultInimigosCoin : MonoBehaviour 
{
	
	public GUIText Displaydinheiro;
	
	public int dinheiro;
	
	
	
	public int enemiesmortos;
	
	
	
	public int Quntidadesinimigos;
	
	public GameObject SurvivalSpawnpoint;
	
	
	
	public GUIText inimigosmortoscontador;
	
	
	
	public GUIText Highinimigosmortoscontador;
	
	public int Highinimigosmortos;
	
	public bool Spawnbool;
	
	public bool Spawnbool2;
	
	public bool Spawnbool3;
	
	public bool Spawnbool4;
	
	public bool Spawnbool5;
	
	public float  numberinimigosmortos;
	
	public float SlowT;
	
	
	void Awake ()
	
	{
		
		
		dinheiro = PlayerPrefs.GetInt ("Dinheiro");
		
		Displaydinheiro = GameObject.FindGameObjectWithTag ( "Displaydinheiro" ).guiText;
		
		Highinimigosmortoscontador.text = PlayerPrefs.GetInt ( "High" ).ToString();
		
		Highinimigosmortos = PlayerPrefs.GetInt ( "High" );
		
		
		
				
				
	}
    
	
	
    void Update ()
		
	{
		
	
		Displaydinheiro.text = dinheiro.ToString();
		
		
		
		enemiesmortos = PlayerPrefs.GetInt( "inimigosmortos");
		
		inimigosmortoscontador.text = numberinimigosmortos.ToString("0"); 	
		
		
		if ( enemiesmortos > Highinimigosmortos ) 
		{
		
			
			PlayerPrefs.SetInt ( "High", enemiesmortos );
			
		}
		
		
		
		
		SlowT = enemiesmortos;
		
		// The step grows with the total, so the count-up takes about one second for any total.
		// With 50 kills it adds 50 a second, and the clamp below trims the last frame's overshoot.
		if ( numberinimigosmortos < enemiesmortos ) 
			numberinimigosmortos += Time.deltaTime * SlowT;
		
		if ( numberinimigosmortos > enemiesmortos )
		{
			
			numberinimigosmortos = enemiesmortos;
			
		}
				
		
		
		
		
		
	}	
	
	
}
