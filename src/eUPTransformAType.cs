/*
 * Selects the position, rotation or scale of a transform, valued 1 to 3.
 */
using UnityEngine;

public enum eUPTransformAType
{
	Position = 1,
	Rotation = 2,
	Scale = 3
}
