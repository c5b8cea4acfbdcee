using UnityEngine;

[System.Serializable]
public class NewBehaviourScript3 : MonoBehaviour {
    
	public Vector3 velocity;
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
    public virtual void Update () {
	}
	
	
    public virtual void OnCollisionEnter(Collision Enemy) {
	}
}
