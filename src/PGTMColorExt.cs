/*
 * Wraps the character at index in a color tag, so "abc" with index 1 and "red" gives
 * "a<color=red>b</color>c"; an index past the end is logged and the string is returned unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

public static class PGTMColorExt {

	public static string SetHighlight(this string str, string color, int index){
		if(index >= str.Length){
			Debug.Log("!!!TextMeshPro Highlight index > string length!!! index: "+index+" strlen: "+str.Length);
			return str;
		}
		char current = str[index];
		var rep = string.Format("<color={0}>{1}</color>", color, current);
		return str.Remove(index, 1).Insert(index, rep);
	}
}
