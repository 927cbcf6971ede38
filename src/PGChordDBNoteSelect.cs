/*
 * A collider tagged "Ntrig" entering the trigger selects NoteName as the chord's root note.
 */
using System;
using UnityEngine;

public class PGChordDBNoteSelect : MonoBehaviour
{
    public string Note;
    public string Acc;
    public string AltNote;
    public string AltAcc;
    public string NoteName;

    void Awake()
    { 
        // Builds the database key, so Note "F" with Acc "{" gives "F♯".
        NoteName = string.Format("{0}{1}", Note, Acc.Replace('{','♯'));
    }


    void OnTriggerEnter(Collider other)
    { 
        if (other.CompareTag("Ntrig"))
        {
            PGChordDB.inst.SetNote(NoteName);
        }
    }

}
