/*
 * Tells whether a song item belongs to MySongs or to Examples.
 */
using UnityEngine;

public enum eSongItemOwner
{
	MySongs,
	Examples
}
