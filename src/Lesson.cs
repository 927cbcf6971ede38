/*
 * Serializable struct that holds one list of integers, Sorular.
 */
using System;
using System.Collections.Generic;

[Serializable]
public struct Lesson
{
	public List<int> Sorular;
}
