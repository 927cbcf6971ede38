/*
 * Chooses between the TK2D and TMPRO component kinds, valued 0 and 1.
 */
using UnityEngine;

public enum eCompType
{
	TK2D,
	TMPRO
}
