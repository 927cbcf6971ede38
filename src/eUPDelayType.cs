/*
 * Chooses between acting immediately and using a custom delay.
 */
using UnityEngine;

public enum eUPDelayType
{
	Immediately,
	Custom
}
