/*
 * Pairs a Finger number with an integer count.
 */
using UnityEngine;

public struct sBarre  
{
	public int Finger;
	public int count;
}
