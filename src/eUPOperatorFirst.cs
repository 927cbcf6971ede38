/*
 * Comparison operators Equal and NotEqual, numbered from 1, so 0 has no name.
 */
using UnityEngine;

public enum eUPOperatorFirst
{
	Equal = 1,
	NotEqual = 2
}
