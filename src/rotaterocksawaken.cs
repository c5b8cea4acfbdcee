using UnityEngine;

public class rotaterocksawaken : MonoBehaviour {
public int rotforcex;
public int rotforcey;
public int rotforcez;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void  Update (){
	
		
			// x and y are degrees per frame and depend on frame rate. z is scaled by deltaTime, so
			// it is degrees per second.
			transform.Rotate( rotforcex , rotforcey, Time.deltaTime * rotforcez );
		
	
	}
}
