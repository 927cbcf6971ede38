/*
 * Shows "x" for a muted string, "0" for an open string, and nothing when the string is fretted.
 */
using UnityEngine;

public class PGChordDBFretCode : MonoBehaviour
{

    public TMPro.TextMeshPro tmFretCode;

    public void SetText(int i)
    { 
        tmFretCode.text = i < 0 ? "x" : (i == 0 ? "0" : string.Empty);
    }


}
