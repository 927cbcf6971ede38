/*
 * Target platforms numbered 1 to 14, with Unknown at 0, Custom at 98 and Editor at 99.
 */
using UnityEngine;

public enum eUniPlatform
{
	Unknown = 0,
	
	iOS = 1,
	MacOSX = 2,
	Windows8Phone = 3,
	Windows = 4,
	WindowsMetro = 5,
	Android = 6,
	Linux = 7,
	Blackberry10 = 8,
	WebPlayer = 9,
	NaCL = 10,
	FlashPlayer = 11,
	XBOX = 12,
	PS3 = 13,
	Wii = 14,
	
	Custom = 98,
	Editor = 99
}
