/*
 * Plays "ArmatureAction" every frame at speed 7.
 */
using UnityEngine;

[System.Serializable]
public class beastanim : MonoBehaviour {

public void Start () 
{
}
 
 public void Update () {

animation.Play("ArmatureAction");
		animation["ArmatureAction"].speed = 7;
}
}
