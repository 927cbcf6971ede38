/*
 * Finger-position transforms for one string, indexed by visual fret minus one.
 */
using System.Collections.Generic;
using UnityEngine;

public class PGChordDBString : MonoBehaviour
{

    public List<Transform> FingerPos = new List<Transform>();

	
}
