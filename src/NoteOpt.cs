/*
 * Serializable struct that holds two strings, AkorNota and NotaAcc.
 */
using System;

[Serializable]
public struct NoteOpt 
{
	public string AkorNota;
	public string NotaAcc;
}
