/// <summary>
/// Spawns two HUD objects at fixed positions, fetches their GUI components by clone name, enables
/// Kamui and loads the saved outfit number "KakashiRoupa". Every frame it re-reads three skinned
/// renderers. When the saved value is 1 or shop is set, it reapplies the alternate meshes from n
/// and the three materials. It then copies Kamui.anim1 into t, which switches
/// kakashimove.Cancelado, the LightTransmission component and its timermagia object on or off
/// together.
/// </summary>
[System.Serializable]
public class ChangeMeshKakashiAnbu : UnityEngine.MonoBehaviour
{
	public bool t;
	
	public int kakashiAnburoupa1;
	
	public bool shop;
	
	/// <summary>
	/// Needs at least three meshes: index 0 goes to cabelo, 1 to kcmhand1 and 2 to kcmhand2.
	/// </summary>
	public UnityEngine.Mesh[] n;
	
	public UnityEngine.SkinnedMeshRenderer cabelo;
	
	public UnityEngine.SkinnedMeshRenderer kcmhand2;
	
	public UnityEngine.SkinnedMeshRenderer kcmhand1;
	
	public UnityEngine.Mesh mesh;
	
	public UnityEngine.GameObject cabeloChange;
	
	public UnityEngine.GameObject corpoChange;
	
	public UnityEngine.GameObject rostoChange;
	
	public UnityEngine.GameObject maoChange;
	
	public UnityEngine.GameObject kcmhand1Change;
	
	public UnityEngine.GameObject kcmhand2Change;
	
	public UnityEngine.Material material;
	
	public UnityEngine.Material material2;
	
	public UnityEngine.Material material3;
	
	public UnityEngine.GUITexture BotaoEspecial2;
	
	public UnityEngine.GameObject BotaoEspecial2gb;
	
	public UnityEngine.GUIText timermagiaMadara;
	
	public UnityEngine.GameObject timermagiaMadaragb;
	
	public void Start()
	{
		UnityEngine.Object.Instantiate(this.BotaoEspecial2gb, new UnityEngine.Vector3(0.9491805f, 0.3f, 0), this.transform.rotation);
		UnityEngine.Object.Instantiate(this.timermagiaMadaragb, new UnityEngine.Vector3(0.9191992f, 0.2815399f, 0.9975295f), this.transform.rotation);
		// The Find calls must follow the Instantiate calls because they search for the "(Clone)"
		// names; if either object is missing, reading .guiText or .guiTexture on null throws.
		this.timermagiaMadara = UnityEngine.GameObject.Find("TimermagiaMadara(Clone)").guiText;
		this.BotaoEspecial2 = UnityEngine.GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
		this.gameObject.GetComponent<Kamui>().enabled = true;
		// GetInt returns 0 when the key has never been saved, so by default the outfit branch in
		// Update does not run.
		this.kakashiAnburoupa1 = UnityEngine.PlayerPrefs.GetInt("KakashiRoupa");
	}
	
	public void Update()
	{
		// The renderers are fetched again each frame, so changing cabeloChange or the kcmhand
		// objects at runtime takes effect on the next Update.
		this.cabelo = (UnityEngine.SkinnedMeshRenderer) this.cabeloChange.GetComponent(typeof(UnityEngine.SkinnedMeshRenderer));
		this.kcmhand1 = (UnityEngine.SkinnedMeshRenderer) this.kcmhand1Change.GetComponent(typeof(UnityEngine.SkinnedMeshRenderer));
		this.kcmhand2 = (UnityEngine.SkinnedMeshRenderer) this.kcmhand2Change.GetComponent(typeof(UnityEngine.SkinnedMeshRenderer));
		// The whole outfit is reapplied every frame rather than once, so any material set
		// elsewhere on these objects is overwritten while the value stays 1.
		if (this.kakashiAnburoupa1 == 1)
		{
			this.corpoChange.renderer.material = this.material;
			this.cabelo.sharedMesh = this.n[0];
			this.cabeloChange.renderer.material = this.material;
			this.maoChange.renderer.material = this.material;
			this.rostoChange.renderer.material = this.material2;
			this.kcmhand1.sharedMesh = this.n[1];
			this.kcmhand1Change.renderer.material = this.material;
			this.kcmhand2.sharedMesh = this.n[2];
			this.kcmhand2Change.renderer.material = this.material3;
		}
		
		// These are the same assignments as above, so shop alone gives the same look even when the
		// saved value is not 1.
		if (this.shop)
		{
			this.corpoChange.renderer.material = this.material;
			this.cabelo.sharedMesh = this.n[0];
			this.cabeloChange.renderer.material = this.material;
			this.maoChange.renderer.material = this.material;
			this.rostoChange.renderer.material = this.material2;
			this.kcmhand1.sharedMesh = this.n[1];
			this.kcmhand1Change.renderer.material = this.material;
			this.kcmhand2.sharedMesh = this.n[2];
			this.kcmhand2Change.renderer.material = this.material3;
		}
		
		Kamui Kamui = (Kamui) this.gameObject.GetComponent(typeof(Kamui));
		kakashimove kakashimove = (kakashimove) this.gameObject.GetComponent(typeof(kakashimove));
		LightTransmission LightTransmission = (LightTransmission) this.gameObject.GetComponent(typeof(LightTransmission));
		// t mirrors Kamui.anim1 each frame, so exactly one of the two blocks below runs per
		// Update.
		this.t = Kamui.anim1;
		// While anim1 is true, movement is cancelled and LightTransmission and its timer are kept
		// enabled.
		if (this.t)
		{
			kakashimove.Cancelado = true;
			LightTransmission.enabled = true;
			UnityEngine.Debug.Log("BUUUUUUU");
			LightTransmission.timermagia.active = true;
		}
		
		// Reverse order to the block above: the timer object is hidden before the component is
		// disabled.
		if (!this.t)
		{
			kakashimove.Cancelado = false;
			LightTransmission.timermagia.active = false;
			LightTransmission.enabled = false;
		}
	}
}
