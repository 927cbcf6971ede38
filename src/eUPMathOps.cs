/*
 * Update modes for a value: set it, add to it, or multiply it.
 */
using UnityEngine;

public enum eUPMathOps
{
	Set,
	Add,
	Multiply
}
