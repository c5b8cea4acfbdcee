/*
 * Lets the mouse grab an object tagged Player and spin it about its vertical axis by dragging
 * sideways. While nothing is held, this object's own rotation eases back toward the rotation it
 * had at startup.
 */
using UnityEngine;

public class AnimationSelectPlayer1 : MonoBehaviour {
    public GameObject rotatearea;
    public float rot;
    public float originalMouseX;
    public bool connectedToMouse;
    public Transform myTransform = null;
    public Transform objconected;
    public Quaternion inicrot;
    public float rotTime;
    
	// Use this for initialization
	void Start () {
        // Recorded once, this is the rest pose that Update eases back to whenever no drag is
        // active.
        inicrot = transform.rotation;
	}

    void Update()
    {
        RaycastHit hit;
        Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
        
        // The raycast only runs on the frame the button goes down, so a drag can only start by
        // clicking directly on a Player-tagged collider.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(myRay,out hit))
        {
            if (hit.transform.tag == "Player")
            {
                originalMouseX = Input.mousePosition.x;
                connectedToMouse = true;
                objconected = hit.transform;
                // The yaw at grab time is stored so that drag offsets are relative to it and the
                // model does not snap on the first frame.
                rot = objconected.localEulerAngles.y;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            connectedToMouse = false;
            objconected = null;
        }
        if (connectedToMouse)
        {
            // The mouse's pixels since the press turn the model from its grabbed yaw, so moving 90
            // pixels right turns it 90 degrees the other way.
            objconected.transform.localEulerAngles = new Vector3(0,rot,0) - new Vector3(0,Input.mousePosition.x - originalMouseX,0);
           
        }
        if (!connectedToMouse)
        {
            // The Slerp fraction rotTime * deltaTime closes part of the remaining gap each frame.
            // For example, rotTime 5 at 60 fps closes about 8% of it per frame, so the rotation
            // approaches inicrot smoothly.
            transform.rotation = Quaternion.Slerp(transform.rotation, inicrot, rotTime * Time.deltaTime);
        }    
    }
}
