/*
 * Integer fields that define a barre: ID, first fret, fret, start, end and finger ID.
 */
using UnityEngine;

public struct sBarreDef 
{
	public int barreID;
	public int firstFret;
	public int fret;
	public int start;
	public int end;
	public int fingerID;
}
