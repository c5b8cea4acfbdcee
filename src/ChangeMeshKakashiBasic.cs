/// <summary>
/// Starts the Kakashi basic outfit: it spawns the same two HUD objects at fixed positions, fetches
/// their GUI components by clone name, enables Chidori and PakkunSummoning, and sets
/// kakashimove.Cancelado to true. Update does nothing, so all of the setup happens once.
/// </summary>
[System.Serializable]
public class ChangeMeshKakashiBasic : UnityEngine.MonoBehaviour
{
	public bool t;
	
	public bool shop;
	
	public UnityEngine.GUITexture BotaoEspecial2;
	
	public UnityEngine.GameObject BotaoEspecial2gb;
	
	public UnityEngine.GUIText timermagiaMadara;
	
	public UnityEngine.GameObject timermagiaMadaragb;
	
	public void Start()
	{
		UnityEngine.Object.Instantiate(this.BotaoEspecial2gb, new UnityEngine.Vector3(0.9491805f, 0.3f, 0), this.transform.rotation);
		UnityEngine.Object.Instantiate(this.timermagiaMadaragb, new UnityEngine.Vector3(0.9191992f, 0.2815399f, 0.9975295f), this.transform.rotation);
		// Find must run after Instantiate because it looks for the "(Clone)" names; a missing
		// object makes .guiText throw.
		this.timermagiaMadara = UnityEngine.GameObject.Find("TimermagiaMadara(Clone)").guiText;
		this.BotaoEspecial2 = UnityEngine.GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
		this.gameObject.GetComponent<Chidori>().enabled = true;
		this.gameObject.GetComponent<PakkunSummoning>().enabled = true;
		this.gameObject.GetComponent<kakashimove>().Cancelado = true;
	}
	
	public void Update()
	{
	}
}
