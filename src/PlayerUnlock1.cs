/*
 * Runs a second unlock shop over slots 1–9. Flags come from PlayerPrefs keys named PlayerLocked
 * plus the slot number, and labels of bought slots are hidden. Clicking a visible label buys that
 * slot when the balance covers its price, and the flag and new balance are saved at once. Update
 * re-reads the flags each frame, so a purchase hides its label on the next frame.
 */
using UnityEngine;
[System.Serializable]
public class PlayerUnlock1 : MonoBehaviour {
	public int[] PlayerPrice = new int[16];
	public GUIText[] Players = new GUIText[16];
	/// <summary>
	/// A value of 1 read from a PlayerLocked key means the slot has been bought; 0, including a
	/// missing key, means it is still for sale.
	/// </summary>
	public int[] PlayerAberto = new int[16];

	public int dinheiro;
	public int dinheiroSilver;
	public int dinheiroRupe;
	public int dinheiroDiamont;

    public AudioSource SoundUnlock;

	void Awake(){
		// Slot 1 is set here without a key, and Update never reads, hides or sells index 1.
		PlayerAberto[1] = 1;
		// The key suffix equals the slot index, so slot 2 reads PlayerLocked2.
		PlayerAberto[2] = PlayerPrefs.GetInt("PlayerLocked2");
		PlayerAberto[3] = PlayerPrefs.GetInt("PlayerLocked3");
		PlayerAberto[4] = PlayerPrefs.GetInt("PlayerLocked4");		
		PlayerAberto[5] = PlayerPrefs.GetInt("PlayerLocked5");
		PlayerAberto[6] = PlayerPrefs.GetInt("PlayerLocked6");
		PlayerAberto[7] = PlayerPrefs.GetInt("PlayerLocked7");
		PlayerAberto[8] = PlayerPrefs.GetInt("PlayerLocked8");
		PlayerAberto[9] = PlayerPrefs.GetInt("PlayerLocked9");

	    // The silver balance is read in Awake, while the others wait for Start; only slot 4 spends
	    // it.
	    dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
    }
	// Use this for initialization
	void Start () {
		dinheiro =  PlayerPrefs.GetInt("Dinheiro");
		dinheiroRupe =  PlayerPrefs.GetInt("DinheiroRupe");
		dinheiroDiamont =  PlayerPrefs.GetInt("DinheiroDiamont");
	}
	
	// Update is called once per frame
	void Update () {
		// The flags are refreshed each frame so that a purchase saved below takes effect on the
		// next frame.
		PlayerAberto[2] = PlayerPrefs.GetInt("PlayerLocked2");
		PlayerAberto[3] = PlayerPrefs.GetInt("PlayerLocked3");
		PlayerAberto[4] = PlayerPrefs.GetInt("PlayerLocked4");		
		PlayerAberto[5] = PlayerPrefs.GetInt("PlayerLocked5");
		PlayerAberto[6] = PlayerPrefs.GetInt("PlayerLocked6");
		PlayerAberto[7] = PlayerPrefs.GetInt("PlayerLocked7");
		PlayerAberto[8] = PlayerPrefs.GetInt("PlayerLocked8");
		PlayerAberto[9] = PlayerPrefs.GetInt("PlayerLocked9");
		// Hiding a label makes its active test false, which prevents a second purchase of the same
		// slot.
		if (PlayerAberto[2] == 1) Players[2].active = false;
        if (PlayerAberto[3] == 1) Players[3].active = false;
		if (PlayerAberto[4] == 1) Players[4].active = false;
		if (PlayerAberto[5] == 1) Players[5].active = false;
		if (PlayerAberto[6] == 1) Players[6].active = false;
		if (PlayerAberto[7] == 1) Players[7].active = false;
		if (PlayerAberto[8] == 1) Players[8].active = false;
		// Slot 9 can be hidden here, but no purchase branch below ever sets PlayerLocked9.
		if (PlayerAberto[9] == 1) Players[9].active = false;

	    // For example, dinheiro 1000 with price 400 unlocks slot 2 and saves 600 under Dinheiro.
	    if (Input.GetMouseButtonDown(0) && Players[2].HitTest(Input.mousePosition) && Players[2].active && dinheiro >= PlayerPrice[2] )
	    {
             Debug.Log ("Planeta 2 Comprado" );
             PlayerPrefs.SetInt("PlayerLocked2",1);
			 dinheiro-= PlayerPrice[2];
			 PlayerPrefs.SetInt("Dinheiro",dinheiro);
             SoundUnlock.Play();
	    }
        if (Input.GetMouseButtonDown(0) && Players[3].HitTest(Input.mousePosition) && Players[3].active && dinheiro >= PlayerPrice[3] )
        {
            Debug.Log("Planeta 3 Comprado");
            PlayerPrefs.SetInt("PlayerLocked3", 1);
			dinheiro-= PlayerPrice[3];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
        // Slot 4 is the only one paid from dinheiroSilver, and its balance is saved under
        // DinheiroSilver.
        if (Input.GetMouseButtonDown(0) && Players[4].HitTest(Input.mousePosition) && Players[4].active && dinheiroSilver >= PlayerPrice[4] )
        {
            Debug.Log("Planeta 4 Comprado");
            PlayerPrefs.SetInt("PlayerLocked4", 1);
			dinheiroSilver-= PlayerPrice[4];
			PlayerPrefs.SetInt("DinheiroSilver",dinheiroSilver);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[5].HitTest(Input.mousePosition) && Players[5].active && dinheiro >= PlayerPrice[5] )
        {
            Debug.Log("Planeta 5 Comprado");
            PlayerPrefs.SetInt("PlayerLocked5", 1);
			dinheiro-= PlayerPrice[5];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[6].HitTest(Input.mousePosition) && Players[6].active && dinheiro >= PlayerPrice[6] )
        {
            Debug.Log("Planeta 6 Comprado");
            PlayerPrefs.SetInt("PlayerLocked6", 1);
			dinheiro-= PlayerPrice[6];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[7].HitTest(Input.mousePosition) && Players[7].active && dinheiro >= PlayerPrice[7] )
        {
            Debug.Log("Planeta 7 Comprado");
            PlayerPrefs.SetInt("PlayerLocked7", 1);
			dinheiro-= PlayerPrice[7];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[8].HitTest(Input.mousePosition) && Players[8].active && dinheiro >= PlayerPrice[8] )
        {
            Debug.Log("Planeta 8 Comprado");
            PlayerPrefs.SetInt("PlayerLocked8", 1);
			dinheiro-= PlayerPrice[8];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
	}
}
