/*
 * Turns this object into an edge marker for goToTrack: when the target leaves the main camera's
 * viewport, the marker is shown and pinned to the clamped viewport point; otherwise it is hidden.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript2 : MonoBehaviour {
    
	public GameObject goToTrack;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Vector3 loc = Camera.main.WorldToViewportPoint(goToTrack.transform.position);



		if (loc.x <= 0f || loc.x >= 1.01f || loc.y <= -0.01f || loc.y >= 1.01f) {
			
			renderer.enabled = true;
			
			loc.x = Mathf.Clamp(loc.x, .05f, 0.96f);
			loc.y = Mathf.Clamp(loc.y, .05f, 0.93f);
			transform.position=Camera.main.ViewportToWorldPoint(loc);


		}
		else{
			renderer.enabled = false;
		}
	}
}
