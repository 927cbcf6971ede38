/*
 * Distinguishes non-Retina (1) from Retina (2) iOS screens.
 */
using UnityEngine;

public enum eiOSScreenType
{
	NonRetina = 1,
	Retina = 2
}
