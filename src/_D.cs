/*
 * Log accepts any message and discards it without any output.
 */
using UnityEngine;

public static class _D
{
	public static void Log(object msg)
	{
		
	}
}
