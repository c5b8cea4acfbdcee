/*
 * Runs a shop screen that unlocks selectable characters at indexes 0 to 7, where each index has
 * its own camera, click collider, select object and unlock object. Awake loads the three
 * PlayerPrefs balances and the unlock flags. Every frame, Update saves the flags and reads the
 * current slide index from the key NumerodaPosDoSlideDePlayers. It then casts the left click
 * through each index's camera, and a hit on the right collider, when the index is current, still
 * locked and affordable, sets the flag and deducts the price. Last, it shows the select object or
 * the unlock object and price label for the current index only.
 */
using System;
using UnityEngine;

[Serializable]
public class CompraPlayers : MonoBehaviour
{
    public AudioSource SoundUnlock;
    /// <summary>
    /// Unlock flags per index, where 1 means bought and 0 means locked. Update tests only for
    /// exactly 1 or 0, so any other stored value leaves that index's objects as they were.
    /// </summary>
    public int Player0;
    public int Player1;
    public int Player2;
    public int Player3;
    public int Player4;
    public int Player5;
    public int Player6;
    public int Player7;
    /// <summary>
    /// Shown in place of the matching unlock object once that index is owned. A click can buy the
    /// index only while this object is inactive.
    /// </summary>
    public GameObject Select0;
    public GameObject Select1;
    public GameObject Select2;
    public GameObject Select3;
    public GameObject Select4;
    public GameObject Select5;
    public GameObject Select6;
    public GameObject Select7;
    /// <summary>
    /// Shown, together with the shared price label, while the matching index is locked and current.
    /// </summary>
    public GameObject unlock0;
    public GameObject unlock1;
    public GameObject unlock2;
    public GameObject unlock3;
    public GameObject unlock4;
    public GameObject unlock5;
    public GameObject unlock6;
    public GameObject unlock7;
    /// <summary>
    /// Each camera casts the click ray for its index, and a purchase counts only while that
    /// camera's object is active.
    /// </summary>
    public Camera cam0;
    public Camera cam1;
    public Camera cam2;
    public Camera cam3;
    public Camera cam4;
    public Camera cam5;
    public Camera cam6;
    public Camera cam7;
    /// <summary>
    /// Copied from PlayerPrefs every frame. It picks the single index that Update may buy or
    /// refresh, so other indexes keep whatever objects they last showed.
    /// </summary>
    public int NumeroDaPlayer;
    public GUIText displaydinheiro;
    public GUIText displaydinheiroSilver;
    public GUIText displaydinheiroSoul;
    public int dinheiro;
    public int dinheiroSilver;
    public int dinheiroSoul;
    /// <summary>
    /// One price label shared by all indexes, switched on or off by the branch for the current
    /// index.
    /// </summary>
    public GUIText MoedasParaAbrirPlayer;

    public virtual void Start()
    {
    }

    public virtual void Awake()
    {
        // Missing keys read as 0, so a first run starts with empty balances and every index locked
        // except 3.
        this.dinheiro = PlayerPrefs.GetInt("Dinheiro");
        this.dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
        this.dinheiroSoul = PlayerPrefs.GetInt("DinheiroSoul");
        // Index 3 is forced to owned here and again in Update. It is never loaded or saved, and no
        // purchase or display branch below handles it.
        this.Player3 = 1;
        this.Player0 = PlayerPrefs.GetInt("unlockPlayer0");
        this.Player1 = PlayerPrefs.GetInt("unlockPlayer1");
        this.Player2 = PlayerPrefs.GetInt("unlockPlayer2");
        this.Player4 = PlayerPrefs.GetInt("unlockPlayer4");
        this.Player5 = PlayerPrefs.GetInt("unlockPlayer5");
        this.Player6 = PlayerPrefs.GetInt("unlockPlayer6");
        this.Player7 = PlayerPrefs.GetInt("unlockPlayer7");
    }

    public virtual void Update()
    {
        // The balance is saved first, so a deduction made in the previous frame is persisted, and
        // the read-back returns that same value.
        PlayerPrefs.SetInt("Dinheiro", this.dinheiro);
        this.dinheiro = PlayerPrefs.GetInt("Dinheiro", this.dinheiro);
        // This balance is only read and never written here, so changes stored in PlayerPrefs show
        // up on the next frame.
        this.dinheiroSilver = PlayerPrefs.GetInt("DinheiroSilver");
        // Same save-then-read pattern as the main balance, which persists the previous frame's
        // spending.
        PlayerPrefs.SetInt("DinheiroSoul", this.dinheiroSoul);
        this.dinheiroSoul = PlayerPrefs.GetInt("DinheiroSoul", this.dinheiroSoul);
        this.Player3 = 1;
        this.displaydinheiro.text = this.dinheiro.ToString();
        this.displaydinheiroSilver.text = this.dinheiroSilver.ToString();
        this.displaydinheiroSoul.text = this.dinheiroSoul.ToString();
        // This class never writes the key. Values other than 0, 1, 2, 4, 5, 6 and 7 match no
        // branch below, so nothing is bought or refreshed.
        this.NumeroDaPlayer = PlayerPrefs.GetInt("NumerodaPosDoSlideDePlayers");
        // One hit record is shared by all raycasts. Each branch reads it only after its own
        // Raycast succeeds, because && stops at the first false test.
        var hit = new RaycastHit();
        // Rays are built for all eight cameras from the same mouse position, even for cameras that
        // are inactive.
        var rayCam0 = cam0.ScreenPointToRay(Input.mousePosition);
        var rayCam1 = cam1.ScreenPointToRay(Input.mousePosition);
        var rayCam2 = cam2.ScreenPointToRay(Input.mousePosition);
        var rayCam3 = cam3.ScreenPointToRay(Input.mousePosition);
        var rayCam4 = cam4.ScreenPointToRay(Input.mousePosition);
        var rayCam5 = cam5.ScreenPointToRay(Input.mousePosition);
        var rayCam6 = cam6.ScreenPointToRay(Input.mousePosition);
        var rayCam7 = cam7.ScreenPointToRay(Input.mousePosition);
        // Flags are saved before the purchase checks, so a flag set this frame reaches PlayerPrefs
        // on the next frame's pass.
        PlayerPrefs.SetInt("unlockPlayer2", this.Player2);
        PlayerPrefs.SetInt("unlockPlayer1", this.Player1);
        PlayerPrefs.SetInt("unlockPlayer4", this.Player4);
        PlayerPrefs.SetInt("unlockPlayer5", this.Player5);
        PlayerPrefs.SetInt("unlockPlayer6", this.Player6);
        PlayerPrefs.SetInt("unlockPlayer0", this.Player0);
        PlayerPrefs.SetInt("unlockPlayer7", this.Player7);
        // Index 0 costs 200 of the main balance. Example: with 250 and a click on unlockObj0 while
        // index 0 is current and Select0 is off, the flag becomes 1 and 50 remains. With 150,
        // nothing happens.
        if (Input.GetMouseButtonDown(0) && cam0.active && Physics.Raycast(rayCam0, out hit) && hit.collider.name == "unlockObj0" && !this.Select0.active && this.NumeroDaPlayer == 0 && this.dinheiro >= 200)
        {
            Debug.Log("1222222222222223");
            this.SoundUnlock.Play();
            this.Player0 = 1;
            this.dinheiro -= 200;
        }
        // Index 1 costs 400 of the main balance, under the same conditions as index 0.
        if (Input.GetMouseButtonDown(0) && cam1.active && Physics.Raycast(rayCam1, out hit) && hit.collider.name == "unlockObj1" && !this.Select1.active && this.NumeroDaPlayer == 1 && this.dinheiro >= 400)
        {
            this.SoundUnlock.Play();
            this.Player1 = 1;
            this.dinheiro -= 400;
        }
        // Index 2 splits the same tests into nested ifs with the same outcome as the other
        // branches, and it costs 300.
        if (Input.GetMouseButtonDown(0) && cam2.active)
        {
            Debug.Log("1222222222222223");
            if (Physics.Raycast(rayCam2, out hit) && hit.collider.name == "unlockObj2")
            {
                Debug.Log("1222222222222223");
                if (!this.Select2.active && this.NumeroDaPlayer == 2 && this.dinheiro >= 300)
                {
                    this.SoundUnlock.Play();
                    this.Player2 = 1;
                    this.dinheiro -= 300;
                }
            }
        }
        // Index 4 costs 100 of the main balance.
        if (Input.GetMouseButtonDown(0) && cam4.active && Physics.Raycast(rayCam4, out hit) && hit.collider.name == "unlockObj4" && !this.Select4.active && this.NumeroDaPlayer == 4 && this.dinheiro >= 100)
        {
            Debug.Log("1222222222222223");
            this.SoundUnlock.Play();
            this.Player4 = 1;
            this.dinheiro -= 100;
        }
        // Index 5 costs 150 of the main balance.
        if (Input.GetMouseButtonDown(0) && cam5.active && Physics.Raycast(rayCam5, out hit) && hit.collider.name == "unlockObj5" && !this.Select5.active && this.NumeroDaPlayer == 5 && this.dinheiro >= 150)
        {
            this.SoundUnlock.Play();
            this.Player5 = 1;
            this.dinheiro -= 150;
        }
        // Indexes 6 and 7 are paid from the soul balance instead: 30 here and 50 for index 7.
        if (Input.GetMouseButtonDown(0) && cam6.active && Physics.Raycast(rayCam6, out hit) && hit.collider.name == "unlockObj6" && !this.Select6.active && this.NumeroDaPlayer == 6 && this.dinheiroSoul >= 30)
        {
            this.SoundUnlock.Play();
            this.Player6 = 1;
            this.dinheiroSoul -= 30;
        }
        if (Input.GetMouseButtonDown(0) && cam7.active && Physics.Raycast(rayCam7, out hit) && hit.collider.name == "unlockObj7" && !this.Select7.active && this.NumeroDaPlayer == 7 && this.dinheiroSoul >= 50)
        {
            this.SoundUnlock.Play();
            this.Player7 = 1;
            this.dinheiroSoul -= 50;
        }
        // Display refresh for the current index. Owned shows the select object and hides the
        // unlock object and the price label, and locked does the reverse. These blocks run after
        // the purchases, so an index bought this frame switches over in the same frame.
        if (this.Player0 == 1 && this.NumeroDaPlayer == 0)
        {
            this.Select0.active = true;
            this.unlock0.active = false;
            this.MoedasParaAbrirPlayer.active = false;
        }
        else if (this.Player0 == 0 && this.NumeroDaPlayer == 0)
        {
            this.Select0.active = false;
            this.unlock0.active = true;
            this.MoedasParaAbrirPlayer.active = true;
        }
        if (this.Player1 == 1 && this.NumeroDaPlayer == 1)
        {
            this.Select1.active = true;
            this.unlock1.active = false;
            this.MoedasParaAbrirPlayer.active = false;
        }
        else if (this.Player1 == 0 && this.NumeroDaPlayer == 1)
        {
            this.Select1.active = false;
            this.unlock1.active = true;
            this.MoedasParaAbrirPlayer.active = true;
        }
        if (this.Player2 == 1 && this.NumeroDaPlayer == 2)
        {
            this.Select2.active = true;
            this.unlock2.active = false;
            this.MoedasParaAbrirPlayer.active = false;
        }
        else if (this.Player2 == 0 && this.NumeroDaPlayer == 2)
        {
            this.Select2.active = false;
            this.unlock2.active = true;
            this.MoedasParaAbrirPlayer.active = true;
        }
        if (this.Player4 == 1 && this.NumeroDaPlayer == 4)
        {
            this.Select4.active = true;
            this.unlock4.active = false;
            this.MoedasParaAbrirPlayer.active = false;
        }
        else if (this.Player4 == 0 && this.NumeroDaPlayer == 4)
        {
            this.Select4.active = false;
            this.unlock4.active = true;
            this.MoedasParaAbrirPlayer.active = true;
        }
        if (this.Player5 == 1 && this.NumeroDaPlayer == 5)
        {
            this.Select5.active = true;
            this.unlock5.active = false;
            this.MoedasParaAbrirPlayer.active = false;
        }
        else if (this.Player5 == 0 && this.NumeroDaPlayer == 5)
        {
            this.Select5.active = false;
            this.unlock5.active = true;
            this.MoedasParaAbrirPlayer.active = true;
        }
        if (this.Player6 == 1 && this.NumeroDaPlayer == 6)
        {
            this.Select6.active = true;
            this.unlock6.active = false;
            this.MoedasParaAbrirPlayer.active = false;
        }
        else if (this.Player6 == 0 && this.NumeroDaPlayer == 6)
        {
            this.Select6.active = false;
            this.unlock6.active = true;
            this.MoedasParaAbrirPlayer.active = true;
        }
        if (this.Player7 == 1 && this.NumeroDaPlayer == 7)
        {
            this.Select7.active = true;
            this.unlock7.active = false;
            this.MoedasParaAbrirPlayer.active = false;
        }
        else if (this.Player7 == 0 && this.NumeroDaPlayer == 7)
        {
            this.Select7.active = false;
            this.unlock7.active = true;
            this.MoedasParaAbrirPlayer.active = true;
        }
    }

    public virtual void Main()
    {
    }
}
