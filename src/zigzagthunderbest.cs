/*
 * Makes an object swerve from side to side after a short straight start. parafrente keeps it
 * straight for 0.3 seconds. After that, t counts down from cooldown: while t is above 0.5 the
 * object moves right, and while t is below 0.5 it moves left. Each frame, it moves at a random
 * whole-number speed from 0 to 99 units per second. Every frame also turns off collisions between
 * layer 19 and layers 0, 14, 20 and 21.
 */
using UnityEngine;
using System.Collections;

public class zigzagthunderbest : MonoBehaviour {
	
	public float posX;
	public bool left;
	public bool right;
	public bool reto;
	public float t;
	public float cooldown;
	
	
	
	// Use this for initialization
	public virtual void Start () {
		
		reto = true;
		posX = transform.position.x;
		
		
		StartCoroutine(parafrente());
		
		t = cooldown;
	}
	    
	
	
	// Update is called once per frame
	public virtual void Update () {
		Physics.IgnoreLayerCollision (19,0,true);
		Physics.IgnoreLayerCollision (19,14,true);
		Physics.IgnoreLayerCollision (19,20,true);
		Physics.IgnoreLayerCollision (19,21,true);
		
		if (t < 0.5f)
			if (!reto)
				leftt();
		
		if (t > 0.5f)
			if (!reto)
				rightt();
		
		if (t > 0)
		t -= Time.deltaTime;
		
		// When t runs out, it restarts from cooldown. For example, a cooldown of 1 gives half a
		// second right, then half a second left, repeating. A cooldown of 0.5 or less gives only
		// left.
		if (t < 0){
			t = 0;
			t = cooldown;
			}
		
		if (left)
		transform.Translate(Vector3.left * Time.deltaTime * Random.Range(0, 100));
		
		if (right)
		transform.Translate(Vector3.right * Time.deltaTime * Random.Range(0, 100));
			
			
			
	}
	
	public virtual void leftt(){
		left = true;
		right = false;
	}
	
	public virtual void rightt(){
		left = false;
		right = true;
	}
	
	public virtual IEnumerator ZigZag(){
		
		
		
		yield return new WaitForSeconds(1);
		left = true;
		
		yield return new WaitForSeconds(1);
		left = false;
		right = true;
		
		yield return new WaitForSeconds(1);
		right = false;
		left = true;
		
		yield return new WaitForSeconds(1);
		left = false;
		right = true;
		
		yield return new WaitForSeconds(1);
		right = false;
		left = true;
		
		yield return new WaitForSeconds(1);
		left = false;
		right = true;
		
		yield return new WaitForSeconds(1);
		right = false;
	}
	
	public virtual IEnumerator parafrente(){
	
	yield return new WaitForSeconds(0.3f);
			reto = false;
	}
	
	
	
}
