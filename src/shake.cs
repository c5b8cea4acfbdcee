/*
 * Shake records the current pose and sets the intensity to 0.1. Each Update then offsets the
 * position randomly within that radius and jitters the rotation, reducing the intensity by 0.0015
 * per frame, so a shake lasts about 67 frames.
 */
using UnityEngine;
[System.Serializable]
public class shake : MonoBehaviour 
{
	
	public Vector3 originPosition;
	public Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;

	void Update () 
	{
		if(shake_intensity > 0){
			transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
			transform.rotation = new Quaternion(
				originRotation.x + Random.Range (-shake_intensity,shake_intensity) * 0.03f,
				originRotation.y + Random.Range (-shake_intensity,shake_intensity) * 0.03f,
				originRotation.z + Random.Range (-shake_intensity,shake_intensity) * 0.03f,
				originRotation.w + Random.Range (-shake_intensity,shake_intensity) * 0.03f);
			shake_intensity -= shake_decay;
}
	}

	public void Shake(){
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = 0.1f;
		shake_decay = 0.0015f;
	}

}
