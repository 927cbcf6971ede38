/*
 * Holds one spawned note's data and its index in its track. When it touches a trigger tagged
 * MidiNoteTrigger, it inspects the track-0 note sequence around it through the owning manager's
 * Tracks. Setup must run before any trigger, since the checks read midiNote and Owner.
 */
using UnityEngine;

public class PGMidiNoteBehaviour : MonoBehaviour {

    public gPGMidiNote midiNote;
    public tk2dSprite sprite;
    public PGMidiJsonManager Owner;
    public int NoteID = 0;

    public void Setup(float width, string name, gPGMidiNote m, int id) {
        midiNote = m;
        NoteID = id;

    }

    void OnTriggerEnter(Collider other) {
        if (other.CompareTag("MidiNoteTrigger")) {
            if (midiNote.TrackID == 0) {
                #region CHORD
                int Akor = 0;
                sFretboardPos pos = new sFretboardPos();
                pos.Fret = midiNote.FretID;
                pos.StringID = midiNote.gString;
                // Counts the run of notes with the same fret and string that starts at this note,
                // this note included; if notes 3, 4 and 5 match and note 6 differs, NoteID 3 gives
                // Akor 3.
                for (int s = NoteID; s < Owner.Tracks[midiNote.TrackID].Notes.Count; s++) {
                    if (Owner.Tracks[midiNote.TrackID].Notes[s].FretID == midiNote.FretID && Owner.Tracks[midiNote.TrackID].Notes[s].gString == midiNote.gString) {
                        Akor++;
                    }
                    else {
                        break;
                    }
                }
                sFretboardPos? nextPos = null;
                int nextPhrase = 0;
                // Skipped for the last note of the track, which leaves nextPos null and nextPhrase
                // 0.
                if (Owner.Tracks[midiNote.TrackID].Notes.Count > NoteID + 1) {
                    sFretboardPos npos = new sFretboardPos();
                    gPGMidiNote nnote = Owner.Tracks[midiNote.TrackID].Notes[NoteID + 1];
                    npos.Fret = nnote.FretID;
                    npos.StringID = nnote.gString;
                    nextPos = npos;

                    // Same run count but starting after this note, so in the example above
                    // nextPhrase is 2.
                    for (int s = NoteID + 1; s < Owner.Tracks[midiNote.TrackID].Notes.Count; s++) {
                        if (Owner.Tracks[midiNote.TrackID].Notes[s].FretID == midiNote.FretID && Owner.Tracks[midiNote.TrackID].Notes[s].gString == midiNote.gString) {
                            nextPhrase++;
                        }
                        else {
                            break;
                        }
                    }
                }
               
                #endregion
            }
        }
    }

    void OnTriggerExit(Collider other) {
    }
}
