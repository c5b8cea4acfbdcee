/*
 * Cross-fades to "ArmatureAction_001" every frame and sets its speed to 2.
 */
using UnityEngine;

[System.Serializable]
public class Pakkunanimation : MonoBehaviour {

public void Start () 
{
}
 
 public void Update () {
animation.CrossFade("ArmatureAction_001");
		animation["ArmatureAction_001"].speed = 2;
}
}
