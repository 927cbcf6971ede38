/*
 * Marks a group as Restrict or Action, valued 0 and 1.
 */
using UnityEngine;

public enum eGroupType
{
	Restrict,
	Action
}
