/*
 * Device and screen properties numbered 1 to 7, from Platform to AspectRatio.
 */
using UnityEngine;

public enum eUPProperty
{
	Platform = 1,
	iOSDevice = 2,
	iOSVersion = 3,
	iOSOrientation = 4,
	iOSScreenType = 5,
	ScreenResolution = 6,
	AspectRatio = 7
}
