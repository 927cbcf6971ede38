/*
 * Supported languages with explicit values 0 through 5, English first.
 */
using UnityEngine;

public enum eLanguage 
{
	English = 0,
	German = 1,
	Indonesian = 2,
	Russian = 3,
	Spanish = 4,
	Turkish = 5
}
