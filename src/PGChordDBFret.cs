/*
 * Empty component, and PGChordDB toggles Frets[0]'s GameObject.
 */
using UnityEngine;

public class PGChordDBFret : MonoBehaviour
{
   
}
