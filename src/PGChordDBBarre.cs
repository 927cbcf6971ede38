/*
 * Draws one barre across a range of strings at one fret. ShowBarre places this object at the start
 * string's finger position and trEnd at the end string's position. It then stretches the sliced
 * sprite to the string span and centres the finger label between the two ends. String positions
 * come from PGChordDB.inst.Strings.
 */
using UnityEngine;

public class PGChordDBBarre : MonoBehaviour
{

    public Transform trStart;
    public Transform trEnd;

    public tk2dSlicedSprite sBody;

    public TMPro.TextMeshPro tmBarreFinger;

    float barreLen = 60f;
    float barreFix = 4f;



    public void ShowBarre(int firstFret, int fret, int start, int end, int fingerID)
    {
        int fretID = fret;
        if (firstFret > 1)
        {
            // Uses the same offset as the finger markers, so fret 7 with firstFret 5 lands on
            // visual fret 3.
            fretID = fret - (firstFret - 1);
        }

        _D.Log("Fret: " + fretID + " start: " + start + " end: " + end);

        // For example, start 0 and end 5 give 5 * 60 + 4 = 304.
        float bLen = ((end - start) * barreLen) + barreFix;

        this.transform.PGSetWorldPos( PGChordDB.inst.Strings[start].FingerPos[fretID-1].position );
        trEnd.PGSetWorldPos( PGChordDB.inst.Strings[end].FingerPos[fretID-1].position );

        
        sBody.dimensions = new Vector2(bLen, sBody.dimensions.y);

        tmBarreFinger.text = fingerID.ToString();

        tmBarreFinger.transform.PGSetLocalPosX( (trEnd.localPosition.x - trStart.localPosition.x) * 0.5f);
    }


}
