/*
 * Toggles a GUITexture on clicks inside it: the first click sets select and shows selectedimg, and
 * the next clears it and shows selectimg.
 */
using UnityEngine;
[System.Serializable]
public class selection : MonoBehaviour 
{
	public GUITexture selectGUI;
	public Texture selectedimg;
	public Texture selectimg;
	public bool select;
	
	
	void Start () 
	{
	
	}
	
		void Update () 
		{
		
		if( Input.GetMouseButtonDown(0) && select == false && selectGUI.HitTest(Input.mousePosition))
			{
				select = true;
				selectGUI.texture = selectedimg;
				Debug.Log ("eeeeeeeee");
			}
		else if(Input.GetMouseButtonDown(0) && select && selectGUI.HitTest(Input.mousePosition))
			{
				select = false;
				selectGUI.texture = selectimg;
			
		
			}
	
	
	
		
		}
}
