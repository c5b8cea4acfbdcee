/*
 * Keeps the object's rigAction clip playing by cross-fading to it every frame.
 */
using UnityEngine;

public class Resultscreenanmimation : MonoBehaviour
{
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
		
		animation.CrossFade ( "rigAction" );
			
		
		
	}
}
