/*
 * One fretboard position given as integer fret, string ID and finger.
 */
using UnityEngine;

public struct sFretPos
{
	public int Fret;
	public int StringID;
	public int Finger;
}
