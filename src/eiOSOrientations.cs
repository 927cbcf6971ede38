/*
 * Screen orientations, with value 4 skipped between Landscape and LandscapeRight.
 */
using UnityEngine;

public enum eiOSOrientations
{
	Unknown = 0,
	Portrait = 1,
	UpsideDown = 2,
	Landscape = 3,
	LandscapeRight = 5,
	AutoRotation = 6
}
