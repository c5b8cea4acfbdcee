/*
 * An on-screen radar: in each OnGUI pass it finds the objects for every tag in TargetTags. It
 * draws the TargetTexture at the same index over the visible ones within range and lists their
 * names under a header for each tag.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {
	
	public float multiplier;
	
	public GUIStyle style;
	private string list;
	
	public int range;
	
	public string[] TargetTags;
	
	public Texture[] TargetTexture;
	
	
	
	public virtual void OnGUI() {
		for(int a = 0;a < TargetTags.Length;a++){
			GameObject[] objs = GameObject.FindGameObjectsWithTag(TargetTags[a]);
			list += "------------------ \n" + TargetTags[a] +  "\n ------------------ \n";
			foreach(GameObject obj in objs){
				float distance = Vector3.Distance(transform.position, obj.transform.position);
				// Objects at or beyond range are neither drawn nor listed; one with no renderer is
				// listed only.
				if(!(distance >= range)){
					if (obj.renderer != null && obj.renderer.isVisible) {
		                // Icons grow as objects come closer: with multiplier 100, an object 20
		                // units away gets a 5-pixel icon.
		                float iconScale = multiplier / distance;
		                Vector3 screenLocation = camera.WorldToScreenPoint(obj.transform.position);
		                // GUI rectangles count y from the top while WorldToScreenPoint counts from
		                // the bottom, so y is flipped, and half the size is subtracted to centre
		                // the icon.
		                GUI.DrawTexture(new Rect(screenLocation.x - iconScale / 2, Screen.height - screenLocation.y - iconScale / 2, iconScale, iconScale),TargetTexture[a],ScaleMode.StretchToFill,true,10.0f);
		            }
					list += obj.name + "\n";
				}
			}
		}
		GUILayout.Box(list);
		list = string.Empty;
	}
}
