/*
 * Runs a shop of unlockable slots. Unlock flags saved in PlayerPrefs are copied into PlayerAberto,
 * and the GUIText label of each unlocked slot is hidden. A click on a still-visible label buys
 * that slot if the right balance covers its price. The new flag and reduced balance are saved at
 * once, and because Update re-reads the flags every frame, the label disappears on the next frame.
 */
using UnityEngine;
[System.Serializable]
public class PlayerUnlock : MonoBehaviour {
	/// <summary>
	/// Prices are indexed by slot; only slots 1–3 and 5–10 are ever read.
	/// </summary>
	public int[] PlayerPrice = new int[16];
	/// <summary>
	/// These labels double as buy buttons, and their active state is part of every purchase test.
	/// </summary>
	public GUIText[] Players = new GUIText[16];
	/// <summary>
	/// A value of 1 marks a slot as unlocked; a missing key reads as 0 from GetInt, so slots start
	/// locked.
	/// </summary>
	public int[] PlayerAberto = new int[16];
	public int dinheiro;
	public int dinheiroSilver;
	public int dinheiroSoul;

    public AudioSource SoundUnlock;

	void Awake(){
		// Slot 4 has no saved key and is forced unlocked.
		PlayerAberto[4] = 1;

		// Slot i reads key unlockPlayer(i-1); for example, slot 2 reads unlockPlayer1 and slot 10
		// reads unlockPlayer9.
		PlayerAberto[2]  = PlayerPrefs.GetInt("unlockPlayer1");
		PlayerAberto[3]  = PlayerPrefs.GetInt("unlockPlayer2");
		PlayerAberto[1]  = PlayerPrefs.GetInt("unlockPlayer0");
		PlayerAberto[5]  = PlayerPrefs.GetInt("unlockPlayer4");
		PlayerAberto[6]  = PlayerPrefs.GetInt("unlockPlayer5");
		PlayerAberto[7]  = PlayerPrefs.GetInt("unlockPlayer6");
		PlayerAberto[8]  = PlayerPrefs.GetInt("unlockPlayer7");
		PlayerAberto[9]  = PlayerPrefs.GetInt("unlockPlayer8");
		PlayerAberto[10] = PlayerPrefs.GetInt("unlockPlayer9");

    }
	// Use this for initialization
	void Start () {
	    // Balances are loaded once, after Awake, then kept locally and written back on each
	    // purchase.
	    dinheiro = PlayerPrefs.GetInt("Dinheiro");

        dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
        dinheiroSoul = PlayerPrefs.GetInt("DinheiroSoul");
	}

	// Update is called once per frame
	void Update () {
		// Re-reading every frame picks up flags saved by the purchase branches below on the
		// previous frame.
		PlayerAberto[4] = 1;

		PlayerAberto[2]  = PlayerPrefs.GetInt("unlockPlayer1");
		PlayerAberto[3]  = PlayerPrefs.GetInt("unlockPlayer2");
		PlayerAberto[1]  = PlayerPrefs.GetInt("unlockPlayer0");
		PlayerAberto[5]  = PlayerPrefs.GetInt("unlockPlayer4");
		PlayerAberto[6]  = PlayerPrefs.GetInt("unlockPlayer5");
		PlayerAberto[7]  = PlayerPrefs.GetInt("unlockPlayer6");
		PlayerAberto[8]  = PlayerPrefs.GetInt("unlockPlayer7");
		PlayerAberto[9]  = PlayerPrefs.GetInt("unlockPlayer8");
		PlayerAberto[10] = PlayerPrefs.GetInt("unlockPlayer9");

        // Hiding a label also makes its active test false, which blocks buying the same slot
        // twice.
        if (PlayerAberto[1] == 1) Players[1].active = false;
        if (PlayerAberto[2] == 1) Players[2].active = false;
        if (PlayerAberto[3] == 1) Players[3].active = false;
        if (PlayerAberto[4] == 1) Players[4].active = false;
        if (PlayerAberto[5] == 1) Players[5].active = false;
        if (PlayerAberto[6] == 1) Players[6].active = false;
        if (PlayerAberto[7] == 1) Players[7].active = false;
        if (PlayerAberto[8] == 1) Players[8].active = false;
        if (PlayerAberto[9] == 1) Players[9].active = false;
        if (PlayerAberto[10] == 1) Players[10].active = false;


	    // A purchase needs a press this frame, the cursor over the label, the label still active,
	    // and enough money. For example, dinheiro 500 with price 300 leaves 200, which is saved
	    // under Dinheiro.
	    if (Input.GetMouseButtonDown(0) && Players[1].HitTest(Input.mousePosition) && Players[1].active && dinheiro >= PlayerPrice[1])
	    {
             Debug.Log ("Planeta 2 Comprado" );
             // The saved key uses the index one lower than the slot, matching the reads above.
             PlayerPrefs.SetInt("unlockPlayer0",1);
			 dinheiro-= PlayerPrice[1];
			 PlayerPrefs.SetInt("Dinheiro",dinheiro);
             SoundUnlock.Play();
	    }
        if (Input.GetMouseButtonDown(0) && Players[2].HitTest(Input.mousePosition) && Players[2].active && dinheiro >= PlayerPrice[2])
        {
            Debug.Log("Planeta 2 Comprado");
            PlayerPrefs.SetInt("unlockPlayer1", 1);
			dinheiro-= PlayerPrice[2];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[3].HitTest(Input.mousePosition) && Players[3].active && dinheiro >= PlayerPrice[3])
        {
            Debug.Log("Planeta 3 Comprado");
            PlayerPrefs.SetInt("unlockPlayer2", 1);
			dinheiro-= PlayerPrice[3];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }


        if (Input.GetMouseButtonDown(0) && Players[5].HitTest(Input.mousePosition) && Players[5].active && dinheiro >= PlayerPrice[5])
        {
            Debug.Log("Planeta 5 Comprado");
            PlayerPrefs.SetInt("unlockPlayer4", 1);
			dinheiro-= PlayerPrice[5];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[6].HitTest(Input.mousePosition) && Players[6].active && dinheiro >= PlayerPrice[6])
        {
            Debug.Log("Planeta 6 Comprado");
            PlayerPrefs.SetInt("unlockPlayer5", 1);
			dinheiro-= PlayerPrice[6];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
        // Slots 7, 8 and 10 are paid from dinheiroSoul and saved under DinheiroSoul instead of
        // Dinheiro.
        if (Input.GetMouseButtonDown(0) && Players[7].HitTest(Input.mousePosition) && Players[7].active && dinheiroSoul >= PlayerPrice[7])
        {
            Debug.Log("Planeta 7 Comprado");
            PlayerPrefs.SetInt("unlockPlayer6", 1);
			dinheiroSoul-= PlayerPrice[7];
			PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[8].HitTest(Input.mousePosition) && Players[8].active && dinheiroSoul >= PlayerPrice[8])
        {
            Debug.Log("Planeta 8 Comprado");
            PlayerPrefs.SetInt("unlockPlayer7", 1);
			dinheiroSoul-= PlayerPrice[8];
			PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[9].HitTest(Input.mousePosition) && Players[9].active && dinheiro >= PlayerPrice[9])
        {
            Debug.Log("Planeta 9 Comprado");
            PlayerPrefs.SetInt("unlockPlayer8", 1);
			dinheiro-= PlayerPrice[9];
			PlayerPrefs.SetInt("Dinheiro",dinheiro);
            SoundUnlock.Play();
        }
        if (Input.GetMouseButtonDown(0) && Players[10].HitTest(Input.mousePosition) && Players[10].active && dinheiroSoul >= PlayerPrice[10])
        {
            Debug.Log("Planeta 10 Comprado");
            PlayerPrefs.SetInt("unlockPlayer9", 1);
			dinheiroSoul-= PlayerPrice[10];
			PlayerPrefs.SetInt("DinheiroSoul",dinheiroSoul);
            SoundUnlock.Play();
        }

	}
}
