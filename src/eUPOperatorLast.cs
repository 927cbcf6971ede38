/*
 * Logical joins AND and OR, valued 1 and 2, with 0 unnamed.
 */
using UnityEngine;

public enum eUPOperatorLast
{
	AND = 1,
	OR = 2
}
