/*
 * Moves the object by the device's tilt each frame and spins it about the up axis for about a
 * second after a shake. Update starts rot when the reading is strong enough, and rot sets the
 * roata flag that Update checks before rotating.
 */
using UnityEngine;
using System.Collections;

public class AccelerometroTeste : MonoBehaviour
{
	public float speed = 10.0f;
	public float rotSpeed = 10.0f;
	public bool roata;
	public float kEraseAccelerationThreshold = 2f;

	void Update () {
	
				Vector3 dir = Vector3.zero;
				
				// acelerômetro está virado pra Ficha
				dir.x = -Input.acceleration.y;
				dir.z = Input.acceleration.x;
				
				Vector3 position = transform.position;
				position.x += dir.x;
				transform.position = position;
				position = transform.position;
				position.z += dir.z;
				transform.position = position;
				
				// responsável pelo movimento de rotação (booleana)
				Vector3 acceleration = Input.acceleration;
				float a = acceleration.x;
				float b = acceleration.y;
				float c = acceleration.z;
				float d = a*a + b*b + c*c;
				// The reading is in g and sits near 1 at rest, so the default threshold of 2 needs
				// a firm shake.
				float th = Mathf.Sqrt(d);
				if (th >= kEraseAccelerationThreshold) {
					StartCoroutine(rot());
				}
				
				// "O roata" que realmente realiza o movimento de rotação
				if (roata == true) {
   					transform.Rotate (Vector3.up, 50 * Time.deltaTime);
				}
				
				
	}


	IEnumerator rot () {
		roata = true;
		yield return new WaitForSeconds (1);
		roata = false;
	}
}
