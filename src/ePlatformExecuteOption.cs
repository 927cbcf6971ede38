/*
 * Picks None, Awake or Start as the point at which to execute.
 */
using UnityEngine;

public enum ePlatformExecuteOption
{
	None,
	Awake,
	Start
}
