/*
 * iOS major versions 3 to 8 as values 1 to 6, with -1 for non-iOS and 0 for unknown.
 */
using UnityEngine;

public enum eiOSVersion 
{
	NonIOS = -1,
	Unknown = 0,
	
	iOS3 = 1,
	iOS4 = 2,
	iOS5 = 3,
	iOS6 = 4,
	iOS7 = 5,
    iOS8 = 6
}
