/*
 * Names the three coordinate axes, numbered zero to two from X.
 */
using UnityEngine;

[System.Serializable]
public enum ConstraintAxis {
	X = 0,
	Y = 1,
	Z = 2
}
