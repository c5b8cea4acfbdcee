/*
 * Each frame, reads corvoawakening from itachiMovement on the same object. When it is true,
 * BlackFlames is enabled and katonIta disabled; when false, the reverse, with a log line each
 * frame. Start finds GUI clones by name, so those clones must exist before this Start runs.
 */
using UnityEngine;
[System.Serializable]
public class changeskilita : MonoBehaviour {
	public bool t;
	public GUITexture BotaoEspecial2;
	public GameObject BotaoEspecial2gb;
	public GUIText timermagiaMadara;
	public GameObject timermagiaMadaragb;


public virtual void Start () {
	
	timermagiaMadara = GameObject.Find("TimermagiaMadara(Clone)").guiText;
	BotaoEspecial2  = GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
}
public virtual void Update () {
	// The components are fetched every frame; if any is missing, the lookup yields null and the
	// next access throws.
	itachiMovement corvo = this.gameObject.GetComponent<itachiMovement>();
	BlackFlames fogoPreto = this.gameObject.GetComponent<BlackFlames>();
	katonIta fogo = this.gameObject.GetComponent<katonIta>();
	t = corvo.corvoawakening;
	if(t){
		fogoPreto.enabled = true;
		Debug.Log("BUUUUUUU");
		fogo.enabled = false;
		
	}
	if(!t){
		Debug.Log("Boooooooooooooooo");
		fogoPreto.enabled = false;
		fogo.enabled = true;
	}
}
public virtual void Main () {}
}
