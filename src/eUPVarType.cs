/*
 * Variable types string, int, float and bool, numbered 1 to 4.
 */
using UnityEngine;

public enum eUPVarType
{
	UP_String = 1,
	UP_Int = 2,
	UP_Float = 3,
	UP_Bool = 4
}
