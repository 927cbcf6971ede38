/*
 * Two-state option for showing or hiding a group's icons.
 */
using UnityEngine;

public enum eGroupIcon
{
	ShowIcons,
	HideIcons
}
