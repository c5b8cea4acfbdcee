/*
 * Detects two left clicks close together in time and, on such a double click, turns the object
 * toward the clicked point on a horizontal plane through it and slides it along x toward that
 * point while playing "Correndo" at speed 5. Update sets the click flag, DT opens a half-second
 * move window through moveresquiva, and destinationDistance from the previous frame decides
 * whether the slide still moves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DoisToquesEsquiva : MonoBehaviour {
 
public Transform myTransform;
public float destinationDistance;
public Vector3 destinationPosition;

public bool doistoques;
public bool moveresquiva;

public float doistoquestime;
public float f;

public void Start ()
{
	animation["Correndo"].layer = 1;
    myTransform = transform;
    destinationPosition = myTransform.position;
    
}
public void Update()
{

doistoques = false;

Plane plane = new Plane (Vector3.up,  myTransform.position );
   float hitdist = 0.0f;
   Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
   
   Vector3 targetPoint = ray.GetPoint(hitdist);
       Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
 
 
    if (Input.GetMouseButtonDown(0)){
    	// A click counts as the second of a pair when it comes less than f seconds after the
    	// previous one; e.g. f = 0.3, last click at 2.0, new click at 2.2 gives 2.2 >= 2.3 false,
    	// so doistoques is set.
    	if(!(Time.time >= doistoquestime + f))
    	{
    		doistoques = true;
    	}
		doistoquestime = Time.time;
		
    }

if(moveresquiva == true)
{
animation.Play("Correndo");
 			 	animation["Correndo"].speed = 5;
 			  // The slide stops within 3 units, tested on the distance measured last frame; only x
 			  // moves, at up to 100 units per second.
 			  if (!(destinationDistance <=  3f )) 
   	{
	   
        float newX = Mathf.MoveTowards(myTransform.position.x,  destinationPosition.x ,  100  *  Time.deltaTime );
        Vector3 newPosition = myTransform.position;
        newPosition.x = newX;
        myTransform.position = newPosition;
	  
    	}
}

   destinationDistance =  Vector3.Distance (destinationPosition,  myTransform.position );

if(doistoques == true)
{
	 if (plane.Raycast (ray, out hitdist)) {
            destinationPosition = ray.GetPoint(hitdist);
            
            Vector3 targetPoint1 = ray.GetPoint(hitdist);
            Quaternion targetRotation1 = Quaternion.LookRotation(targetPoint1 - transform.position);
            myTransform.rotation = targetRotation1;
           
         }
			 
			 Debug.Log("Esquiva");
		StartCoroutine(DT());
		 
		 
}

}


public IEnumerator DT ()
{
	
	moveresquiva = true;
			
			yield return new WaitForSeconds(0.5f);
			
			moveresquiva = false;
}
}
