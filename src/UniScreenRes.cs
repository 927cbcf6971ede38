/*
 * Holds a screen resolution as an integer width and height.
 */
using UnityEngine;

public struct UniScreenRes
{
	public int width;
	public int height;
}
