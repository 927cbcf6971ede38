/*
 * iOS device models grouped by family in numeric ranges: phones from 1, iPod touches from 20 and
 * iPads from 30. The value -1 marks a non-iOS device and 0 an unknown one.
 */
using UnityEngine;

public enum eiOSDevice 
{
	NonIOSDevice = -1,
	Unknown = 0,
	
	iPhone_Org = 1,
	iPhone3G = 2,
	iPhone3GS = 3,
	iPhone4 = 4,
	iPhone4S = 5,
	iPhone5 = 6,
	iPhone5S = 7,
	iPhone5C = 8,
	iPhone6 = 9,
	iPhone6Plus = 10,
	
	iPodTouch1G = 20,
	iPodTouch2G = 21,
	iPodTouch3G = 22,
	iPodTouch4G = 23,
	iPodTouch5G = 24,
	
	iPad = 30,
	iPad2G = 31,
	iPad3G = 32,
	iPad4G = 33,
	
	iPadMini1G = 40,
	
	iPadAir = 41,
	iPadMini2G = 42
}
