/*
 * Plays the ParadoMadara animation on this object every frame.
 */
using System;

[Serializable]
public class resultscreenanimationMadara : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		animation.Play("ParadoMadara");
	}
}
