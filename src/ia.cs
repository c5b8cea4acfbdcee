/// <summary>
/// Drives a clickable outfit menu seen through cam4. Start loads the saved flags, and each Update
/// writes sss4 and the selected outfit back to PlayerPrefs. On a left click it raycasts from the
/// mouse through cam4, and the name of the collider hit chooses one action: move the camera to a
/// page height and set sss4, buy an outfit by deducting DinheiroSilver, or mark an outfit as
/// selected. Afterwards it shows the Select or unlock objects for each owned outfit and gives the
/// selected one the selectedimg texture. Buying and the show/hide step only act when
/// NumerodaPosDoSlideDePlayers is 3.
/// </summary>
[System.Serializable]
public class ia : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource SoundUnlock;
	
	public UnityEngine.AudioSource soundSelect;
	
	/// <summary>
	/// Set to 1 in Start and Update and read nowhere in this class.
	/// </summary>
	public int Player3;
	
	/// <summary>
	/// Page index from 0 to 3, matching camera heights 13, -37, -87 and -137; persisted as "SSS4".
	/// </summary>
	public int sss4;
	
	/// <summary>
	/// Ownership flags: outfit n counts as owned when its flag equals n (1, 2, 3), and a key that
	/// was never saved reads as 0.
	/// </summary>
	public int narutoroupa0;
	
	public int narutoroupa1;
	
	public int narutoroupa2;
	
	public int narutoroupa3;
	
	/// <summary>
	/// The chosen outfit, 1 to 3, or -1 after a basic outfit is clicked; saved as "NarutoRoupa"
	/// every frame.
	/// </summary>
	public int narutoroupa1Selecionada;
	
	public UnityEngine.Camera cam4;
	
	public UnityEngine.GUIText MoedasParaAbrirroupanaruto1;
	
	public UnityEngine.GUIText MoedasParaAbrirroupanaruto2;
	
	public UnityEngine.GUIText MoedasParaAbrirroupanaruto3;
	
	public UnityEngine.GUIText MoedasParaAbrirroupanaruto4;
	
	public UnityEngine.GameObject Select1;
	
	public UnityEngine.GameObject Select2;
	
	public UnityEngine.GameObject Select3;
	
	public UnityEngine.GameObject unlock1;
	
	public UnityEngine.GameObject unlock2;
	
	public UnityEngine.GameObject unlock3;
	
	/// <summary>
	/// Read from PlayerPrefs every frame; only the value 3 enables buying and the Select/unlock
	/// toggling.
	/// </summary>
	public int NumeroDaPlayer;
	
	/// <summary>
	/// Re-read every frame, so a balance changed elsewhere shows up here before any purchase check.
	/// </summary>
	public int dinheiroSilver;
	
	public UnityEngine.Texture selectedimg;
	
	public UnityEngine.Texture selectimg;
	
	public void Start()
	{
		this.sss4 = UnityEngine.PlayerPrefs.GetInt("SSS4");
		this.narutoroupa0 = UnityEngine.PlayerPrefs.GetInt("NarutoRoupa0");
		this.narutoroupa1 = UnityEngine.PlayerPrefs.GetInt("NarutoRoupa1");
		this.narutoroupa2 = UnityEngine.PlayerPrefs.GetInt("NarutoRoupa2");
		this.narutoroupa3 = UnityEngine.PlayerPrefs.GetInt("NarutoRoupa3");
		this.narutoroupa1Selecionada = UnityEngine.PlayerPrefs.GetInt("NarutoRoupa");
		this.dinheiroSilver = UnityEngine.PlayerPrefs.GetInt("DinheiroSilver");
		this.Player3 = 1;
	}
	
	public void Update()
	{
		// Writing and then reading the key returns the same value, so "SSS4" always holds the page
		// from the previous frame's clicks.
		UnityEngine.PlayerPrefs.SetInt("SSS4", this.sss4);
		this.sss4 = UnityEngine.PlayerPrefs.GetInt("SSS4");
		// Price labels follow the page (1 gives "40", 2 gives "60", 3 gives "70"). They run before
		// the click checks, so a page change shows its price one frame later.
		if (this.sss4 == 1 && this.cam4.active)
		{
			this.MoedasParaAbrirroupanaruto1.text = "40";
			this.MoedasParaAbrirroupanaruto2.text = " ";
		}
		
		if (this.sss4 == 2 && this.cam4.active)
		{
			this.MoedasParaAbrirroupanaruto1.text = "60";
			this.MoedasParaAbrirroupanaruto2.text = " ";
		}
		
		if (this.sss4 == 3 && this.cam4.active)
		{
			this.MoedasParaAbrirroupanaruto1.text = "70";
			this.MoedasParaAbrirroupanaruto2.text = " ";
		}
		
		if (this.sss4 == 0 && this.cam4.active)
		{
			this.MoedasParaAbrirroupanaruto1.text = " ";
		}
		
		UnityEngine.PlayerPrefs.SetInt("NarutoRoupa", this.narutoroupa1Selecionada);
		// All three Select textures are reset to selectimg every frame, and the block at the end
		// puts selectedimg back on the chosen one; moving this reset below that block would erase
		// the highlight.
		this.Select1.renderer.material.mainTexture = this.selectimg;
		this.Select2.renderer.material.mainTexture = this.selectimg;
		this.Select3.renderer.material.mainTexture = this.selectimg;
		this.dinheiroSilver = UnityEngine.PlayerPrefs.GetInt("DinheiroSilver");
		this.NumeroDaPlayer = UnityEngine.PlayerPrefs.GetInt("NumerodaPosDoSlideDePlayers");
		this.Player3 = 1;
		// Cast is computed before any branch moves cam4, so every raycast in this frame uses the
		// same ray, hits the same collider, and one click runs at most one branch.
		var Getobj = new UnityEngine.RaycastHit();
		var Cast = this.cam4.ScreenPointToRay(UnityEngine.Input.mousePosition);
		// The four page-1 colliders share one action: only y changes, to -37, while x and z are
		// kept, and sss4 becomes 1.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom1naruto1")
		{
			this.soundSelect.Play();
			var Vec3naruto = this.cam4.transform.position;
			Vec3naruto.y = -37;
			this.cam4.transform.position = Vec3naruto;
			this.sss4 = 1;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom1naruto2")
		{
			this.soundSelect.Play();
			var Vec3naruto2 = this.cam4.transform.position;
			Vec3naruto2.y = -37;
			this.cam4.transform.position = Vec3naruto2;
			this.sss4 = 1;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom1naruto3")
		{
			this.soundSelect.Play();
			var Vec3naruto3 = this.cam4.transform.position;
			Vec3naruto3.y = -37;
			this.cam4.transform.position = Vec3naruto3;
			this.sss4 = 1;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom1naruto4")
		{
			this.soundSelect.Play();
			var Vec3naruto4 = this.cam4.transform.position;
			Vec3naruto4.y = -37;
			this.cam4.transform.position = Vec3naruto4;
			this.sss4 = 1;
		}
		
		// Page 2 works the same way, with y at -87 and sss4 at 2.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom2naruto1")
		{
			this.soundSelect.Play();
			var Vec3naruto5 = this.cam4.transform.position;
			Vec3naruto5.y = -87;
			this.cam4.transform.position = Vec3naruto5;
			this.sss4 = 2;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom2naruto2")
		{
			this.soundSelect.Play();
			var Vec3naruto6 = this.cam4.transform.position;
			Vec3naruto6.y = -87;
			this.cam4.transform.position = Vec3naruto6;
			this.sss4 = 2;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom2naruto3")
		{
			this.soundSelect.Play();
			var Vec3naruto7 = this.cam4.transform.position;
			Vec3naruto7.y = -87;
			this.cam4.transform.position = Vec3naruto7;
			this.sss4 = 2;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom2naruto4")
		{
			this.soundSelect.Play();
			var Vec3naruto8 = this.cam4.transform.position;
			Vec3naruto8.y = -87;
			this.cam4.transform.position = Vec3naruto8;
			this.sss4 = 2;
		}
		
		// Page 3 works the same way, with y at -137 and sss4 at 3.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom3naruto1")
		{
			this.soundSelect.Play();
			var Vec3naruto9 = this.cam4.transform.position;
			Vec3naruto9.y = -137;
			this.cam4.transform.position = Vec3naruto9;
			this.sss4 = 3;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom3naruto2")
		{
			this.soundSelect.Play();
			var Vec3naruto10 = this.cam4.transform.position;
			Vec3naruto10.y = -137;
			this.cam4.transform.position = Vec3naruto10;
			this.sss4 = 3;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom3naruto3")
		{
			this.soundSelect.Play();
			var Vec3naruto11 = this.cam4.transform.position;
			Vec3naruto11.y = -137;
			this.cam4.transform.position = Vec3naruto11;
			this.sss4 = 3;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom3naruto4")
		{
			this.soundSelect.Play();
			var Vec3naruto12 = this.cam4.transform.position;
			Vec3naruto12.y = -137;
			this.cam4.transform.position = Vec3naruto12;
			this.sss4 = 3;
		}
		
		// The basic outfit returns the camera to y 13 and sets both the flag and the selection to
		// -1. Since -1 matches none of the highlight checks, no Select object gets selectedimg.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom0Basicnaruto1")
		{
			this.soundSelect.Play();
			var Vec3naruto13 = this.cam4.transform.position;
			Vec3naruto13.y = 13;
			this.cam4.transform.position = Vec3naruto13;
			this.narutoroupa0 = -1;
			this.narutoroupa1Selecionada = -1;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa0", this.narutoroupa0);
			this.sss4 = 0;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom0Basicnaruto2")
		{
			this.soundSelect.Play();
			var Vec3naruto14 = this.cam4.transform.position;
			Vec3naruto14.y = 13;
			this.cam4.transform.position = Vec3naruto14;
			this.narutoroupa0 = -1;
			this.narutoroupa1Selecionada = -1;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa0", this.narutoroupa0);
			this.sss4 = 0;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom0Basicnaruto3")
		{
			this.soundSelect.Play();
			var Vec3naruto15 = this.cam4.transform.position;
			Vec3naruto15.y = 13;
			this.cam4.transform.position = Vec3naruto15;
			this.narutoroupa0 = -1;
			this.narutoroupa1Selecionada = -1;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa0", this.narutoroupa0);
			this.sss4 = 0;
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupacustom0Basicnaruto4")
		{
			this.soundSelect.Play();
			var Vec3naruto16 = this.cam4.transform.position;
			Vec3naruto16.y = 13;
			this.cam4.transform.position = Vec3naruto16;
			this.narutoroupa0 = -1;
			this.narutoroupa1Selecionada = -1;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa0", this.narutoroupa0);
			this.sss4 = 0;
		}
		
		// Buying needs Select1 hidden (not yet shown as owned), slide position 3 and at least 40
		// silver; for example, 100 silver becomes 60 and is saved, while 30 silver does nothing.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupaunlocknaruto1Obj3" && this.Select1.active == false && this.NumeroDaPlayer == 3 && this.dinheiroSilver >= 40)
		{
			UnityEngine.Debug.Log("1222222222222223");
			this.SoundUnlock.Play();
			this.narutoroupa1 = 1;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa1", this.narutoroupa1);
			this.dinheiroSilver -= 40;
			UnityEngine.PlayerPrefs.SetInt("DinheiroSilver", this.dinheiroSilver);
		}
		
		// Outfit 2 costs 60 and stores 2 as its flag; for example, 60 silver becomes 0.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupaunlocknaruto2Obj3" && this.Select2.active == false && this.NumeroDaPlayer == 3 && this.dinheiroSilver >= 60)
		{
			UnityEngine.Debug.Log("1222222222222223");
			this.SoundUnlock.Play();
			this.narutoroupa2 = 2;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa2", this.narutoroupa2);
			this.dinheiroSilver -= 60;
			UnityEngine.PlayerPrefs.SetInt("DinheiroSilver", this.dinheiroSilver);
		}
		
		// Outfit 3 costs 70 and stores 3 as its flag.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "roupaunlocknaruto3Obj3" && this.Select3.active == false && this.NumeroDaPlayer == 3 && this.dinheiroSilver >= 70)
		{
			UnityEngine.Debug.Log("1222222222222223");
			this.SoundUnlock.Play();
			this.narutoroupa3 = 3;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa3", this.narutoroupa3);
			this.dinheiroSilver -= 70;
			UnityEngine.PlayerPrefs.SetInt("DinheiroSilver", this.dinheiroSilver);
		}
		
		// Clicking a Select object records that outfit as owned and selected; the selection is
		// saved by the SetInt near the top of the next Update.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "SelectroupanarutoSage")
		{
			this.narutoroupa1 = 1;
			this.narutoroupa1Selecionada = 1;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa1", this.narutoroupa1);
			this.soundSelect.Play();
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "SelectroupanarutoKcm")
		{
			this.narutoroupa2 = 2;
			this.narutoroupa1Selecionada = 2;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa2", this.narutoroupa2);
			this.soundSelect.Play();
		}
		
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.cam4.active && UnityEngine.Physics.Raycast(Cast, out Getobj) && Getobj.collider.name == "SelectroupanarutoKcm2")
		{
			this.narutoroupa3 = 3;
			this.narutoroupa1Selecionada = 3;
			UnityEngine.PlayerPrefs.SetInt("NarutoRoupa3", this.narutoroupa3);
			this.soundSelect.Play();
		}
		
		// Owned outfits show Select and hide unlock. Because the purchase checks test whether
		// Select is hidden, this toggle is what stops an owned outfit from being bought again.
		// Flags above the outfit number, or a NumeroDaPlayer other than 3, leave the objects
		// unchanged.
		if (this.narutoroupa1 == 1 && this.NumeroDaPlayer == 3)
		{
			this.Select1.active = true;
			this.unlock1.active = false;
			this.MoedasParaAbrirroupanaruto1.active = false;
		}
		else
		{
			if (this.narutoroupa1 < 1 && this.NumeroDaPlayer == 3)
			{
				this.Select1.active = false;
				this.unlock1.active = true;
				this.MoedasParaAbrirroupanaruto1.active = true;
			}
		}
		
		// The same show/hide rule for outfit 2, using 2 as its owned value.
		if (this.narutoroupa2 == 2 && this.NumeroDaPlayer == 3)
		{
			this.Select2.active = true;
			this.unlock2.active = false;
		}
		else
		{
			if (this.narutoroupa2 < 2 && this.NumeroDaPlayer == 3)
			{
				this.Select2.active = false;
				this.unlock2.active = true;
				this.MoedasParaAbrirroupanaruto1.active = true;
			}
		}
		
		// The same show/hide rule for outfit 3, using 3 as its owned value.
		if (this.narutoroupa3 == 3 && this.NumeroDaPlayer == 3)
		{
			this.Select3.active = true;
			this.unlock3.active = false;
		}
		else
		{
			if (this.narutoroupa3 < 3 && this.NumeroDaPlayer == 3)
			{
				this.Select3.active = false;
				this.unlock3.active = true;
				this.MoedasParaAbrirroupanaruto1.active = true;
			}
		}
		
		// Highlighting runs last so that it overrides the selectimg reset and the label toggles
		// above; a selection of 0 or -1 highlights nothing.
		if (this.narutoroupa1Selecionada == 1)
		{
			this.Select1.renderer.material.mainTexture = this.selectedimg;
			this.MoedasParaAbrirroupanaruto1.active = false;
		}
		
		if (this.narutoroupa1Selecionada == 2)
		{
			this.Select2.renderer.material.mainTexture = this.selectedimg;
			this.MoedasParaAbrirroupanaruto2.active = false;
		}
		
		if (this.narutoroupa1Selecionada == 3)
		{
			this.Select3.renderer.material.mainTexture = this.selectedimg;
			this.MoedasParaAbrirroupanaruto3.active = false;
		}
	}
}
