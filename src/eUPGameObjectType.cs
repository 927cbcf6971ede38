/*
 * Distinguishes a whole GameObject target from a Component target.
 */
using UnityEngine;

public enum eUPGameObjectType
{
	GameObject,
	Component
}
