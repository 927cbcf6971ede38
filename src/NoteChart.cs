/*
 * Serializable struct with an integer list, fingers, and a string list, frets.
 */
using System;
using System.Collections.Generic;

[Serializable]
public struct NoteChart 
{
	public List<int> fingers;
	public List<string> frets;
}
