/*
 * Parses a song given as JSON text into per-track note lists and spawns one note prefab per note
 * under a container, which Update then scrolls left at a rate set by BPM and speed. LoadFromFile,
 * LoadFromJString and RestartCurrentSong run ResetSettings before GeneratePrefabs, and
 * GeneratePrefabs keeps the raw text so RestartCurrentSong can rebuild the same song. Each spawned
 * PGMidiNoteBehaviour gets this manager as Owner plus its note's index within its track, and later
 * reads neighbouring notes through Tracks. The slider callback rounds speed down to steps of 0.05.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using PGMiniJSON;
using TMPro;
using UnityEngine;


/// <summary>
/// struct that holds information about where the note is located on the neck and where is it played
/// </summary>
[System.Serializable]
public struct sFretboardPos {
    public eGuitarString StringID; // on which string (0-5)
    [Range(0, 12)]
    public int Fret; // fret (0 is open)
    public override string ToString() {
        return string.Format("Fret: {0}  String: {1}", Fret, (int)StringID);
    }
    /// <summary>
    /// Equal only when both fret and string match; != is the exact negation of this test.
    /// </summary>
    public static bool operator ==(sFretboardPos c1, sFretboardPos c2) {
        return c1.Fret == c2.Fret && c1.StringID == c2.StringID;
    }
    public static bool operator !=(sFretboardPos c1, sFretboardPos c2) {
        return c1.Fret != c2.Fret || c1.StringID != c2.StringID;
    }
}

/// <summary>
/// Notes of one track in file order; a note's index in Notes is the id its behaviour uses to find
/// its neighbours.
/// </summary>
[System.Serializable]
public class MidiSongTrack {
    public int TrackID;
    public List<gPGMidiNote> Notes = new List<gPGMidiNote>();
}

/// <summary>
/// Each constructor fills only the fields it takes, so the rest keep their defaults (0, null or
/// false).
/// </summary>
[System.Serializable]
public class gPGMidiNote {
    public string Name;
    public int midi;
    public float time;
    public float velocity;
    public float duration;
    public int FretID;
    public eGuitarString gString;
    public int TrackID;
    public int posID;
    public int fingerID;
    public int PluckID;
    public bool isChord;

    /// <summary>
    /// Copies all twelve fields of the other note one by one.
    /// </summary>
    public gPGMidiNote(gPGMidiNote other) {
        this.Name = other.Name;
        this.midi = other.midi;
        this.time = other.time;
        this.velocity = other.velocity;
        this.duration = other.duration;
        this.FretID = other.FretID;
        this.gString = other.gString;
        this.TrackID = other.TrackID;
        this.posID = other.posID;
        this.fingerID = other.fingerID;
        this.PluckID = other.PluckID;
        this.isChord = other.isChord;
    }

    public gPGMidiNote(string notename, int _midi, float _time, float _duration, int _fingerID, int pluck,
        int _fret, eGuitarString _gstring, bool _isChord, int _trackID) {
        this.Name = notename;
        this.midi = _midi;
        this.time = _time;
        this.duration = _duration;
        this.fingerID = _fingerID;
        this.PluckID = pluck;
        this.FretID = _fret;
        this.gString = _gstring;
        this.TrackID = _trackID;
        this.isChord = _isChord;
    }

    public gPGMidiNote(int _midi, float _time, float _velocity, float _duration, int _fret, eGuitarString _gString, int _trackID = 0) {
        this.midi = _midi;
        this.time = _time;
        this.velocity = _velocity;
        this.duration = _duration;
        this.FretID = _fret;
        this.gString = _gString;
        this.TrackID = _trackID;
        // Enum ToString gives the member name when midi matches a defined ePgMidiNotes value,
        // otherwise the number as text.
        this.Name = ((ePgMidiNotes)this.midi).ToString();
    }
    public gPGMidiNote(int _midi, float _time, float _velocity, float _duration) {
        this.midi = _midi;
        this.time = _time;
        this.velocity = _velocity;
        this.duration = _duration;
    }
}

public class PGMidiNote {
    public PGMidiNote() {
    }
    public ulong Time;
    /// <summary>
    /// Duration of the note
    /// </summary>
    public ulong Duration;
    public byte channel;
    public byte velocity;
    public ePgMidiNotes Note = ePgMidiNotes.None;
}

public class PGMidiJsonManager : MonoBehaviour {
    /// <summary>
    /// Overwritten in each Awake, so it points at the most recently awoken manager.
    /// </summary>
    public static PGMidiJsonManager inst = null;

    public TextAsset SongFile;
    public string songName;
    public int TrackID = 0;
    public Transform Container;
    public GameObject pfNote;
    public List<MidiSongTrack> Tracks = new List<MidiSongTrack>(); // main notes
    /// <summary>
    /// Note width is duration*pixelPerMeter*scaleFactor, while its x position uses time*scaleFactor
    /// only.
    /// </summary>
    public int pixelPerMeter = 100;
    public float scaleFactor = 1.0f;

    [Range(40, 240)]
    public float BPM = 120;
    public int TimeSign_Beats = 4; // 4/4
    public int TimeSign_Note = 4;  // 1/4 note = 1 beat
    /// <summary>
    /// Filled from the optional td array and replaced only when that key is present.
    /// </summary>
    public List<float> TotalDuration = new List<float>();

    public float speed = 0.5f; // speed of the notes
    public bool aktif = false;
    public float translation;
    /// <summary>
    /// Raw JSON of the last GeneratePrefabs call, reused by RestartCurrentSong.
    /// </summary>
    private string LastSongData = null;
    public tk2dUIScrollbar speedSlider;
    public TextMeshPro tmSpeed;

    void Awake() {
        inst = this;
    }

    void Start() {
        if (speedSlider != null) {
            speedSlider.Value = 0.5f;
        }
    }
    /// <summary>
    /// parses the loaded JSON file format and generates all notes (Prefabs)
    /// </summary>
    public void LoadFromFileResources(string filePath) {
        GeneratePrefabs(SongFile.text);
    }

    /// <summary>
    /// Builds the last loaded song again, whether it came from a file, the resources or a JSON
    /// string; scrolling is switched on afterwards.
    /// </summary>
    public void RestartCurrentSong() {
        ResetSettings();
        GeneratePrefabs(LastSongData);
        aktif = true;
    }


    public void ResetSettings() {
        // Emptying Tracks first keeps the new tracks at indices 0, 1 and so on, matching the
        // TrackID that note behaviours use to index Owner.Tracks.
        Tracks.Clear();
        // Passes 0.5 to PGSetLocalPosX on the container, the x position that the scrolling in
        // Update starts from after a reload.
        Container.PGSetLocalPosX(0.5f);
    }

    public int cnt = 0;

    /// <summary>
    /// Loads song from the specified location
    /// </summary>
    public void LoadFromFile(string filePath) {
        ResetSettings();

        string contents = File.ReadAllText(filePath);
        GeneratePrefabs(contents);
    }

    /// <summary>
    /// Replaces the tracks and the scroll position, as LoadFromFile does.
    /// </summary>
    public void LoadFromJString(string jData) {
        ResetSettings();
        GeneratePrefabs(jData); // notes are generated
    }


    void GeneratePrefabs(string jdata) {
        // Old note objects are removed before parsing, so a load that throws part-way leaves only
        // the notes built so far.
        Container.PGDestroyAllChilds();
        // Stored before parsing, so RestartCurrentSong reuses exactly this text.
        LastSongData = jdata;

        var songData = (Dictionary<string, object>)PGMiniJSON.Json.Deserialize(jdata);
        // bpm, beats, note and td are optional; a missing key keeps the current value.
        if (songData.ContainsKey("bpm")) {
            BPM = Convert.ToSingle(songData["bpm"].ToString());
        }
        if (songData.ContainsKey("beats")) {
            TimeSign_Beats = Convert.ToInt32(songData["beats"].ToString());
        }
        if (songData.ContainsKey("note")) {
            TimeSign_Note = Convert.ToInt32(songData["note"].ToString());
        }
        if (songData.ContainsKey("td")) {
            TotalDuration.Clear();
            List<object> TD = (List<object>)songData["td"];
            TD.PGEach(t => {
                TotalDuration.Add(System.Convert.ToSingle(t.ToString()));
            });
        }
        if (songData.ContainsKey("tracks")) {
            List<object> tracks = (List<object>)songData["tracks"];
            // tID counts tracks in file order and becomes both MidiSongTrack.TrackID and each
            // note's TrackID.
            int tID = 0;
            tracks.PGEach(t => {
                List<object> notes = (List<object>)t;
                MidiSongTrack msTrack = new MidiSongTrack() {
                    TrackID = tID
                };
                // nID matches the note's index in msTrack.Notes, since notes are added in the
                // order they are counted.
                int nID = 0;
                notes.PGEach(n => {
                    Dictionary<string, object> note = (Dictionary<string, object>)n;
                    // Each note needs the keys md, t, d, pl, fr and s; a missing one throws
                    // KeyNotFoundException and stops the load part-way.
                    int midi = Convert.ToInt32(note["md"].ToString());
                    float time = Convert.ToSingle(note["t"].ToString());
                    float duration = Convert.ToSingle(note["d"].ToString());
                    int fingerID = Convert.ToInt32(note["pl"].ToString());
                    int fr = Convert.ToInt32(note["fr"].ToString());

                    eGuitarString gs = (eGuitarString)Convert.ToInt32(note["s"].ToString());

                    // Velocity is fixed at 0, and the note's name comes from its midi number.
                    gPGMidiNote mNote = new gPGMidiNote(midi, time, 0.0f, duration, fr, gs, tID);
                    CreatePrefab(mNote, tID, nID);
                    msTrack.Notes.Add(mNote);
                    nID++;
                });
                Tracks.Add(msTrack);
                tID++;
            });
        }
        else {
            // Without a tracks key no notes are built, though any bpm, beats, note or td values
            // read above stay applied.
            Debug.Log("Invalid file format!");
        }
    }

    void CreatePrefab(gPGMidiNote mNote, int track, int id) {
        GameObject noteObj = Instantiate(pfNote);
        PGMidiNoteBehaviour noteBh = noteObj.GetComponent<PGMidiNoteBehaviour>();
        noteBh.Owner = this;
        // id ties the behaviour back to its position in its track's Notes list.
        noteBh.Setup(mNote.duration * pixelPerMeter * scaleFactor, mNote.Name, mNote, id);
        noteObj.transform.SetParent(Container);
        // Each track sits 0.66 higher than the one before; for example, time 2.5 on track 1 with
        // scaleFactor 1 gives local position (2.5, 0.66).
        noteObj.transform.PGSetLocalPosXY(mNote.time * scaleFactor, track * 0.66f);
        // Only notes of track 0 are drawn; notes of other tracks keep their objects but have the
        // renderer turned off.
        if (track > 0) { noteBh.GetComponent<Renderer>().enabled = false; }
    }

    public void Editor_Play() {

    }


    void Update() {
        if (aktif) {
            // Units per second are BPM*speed/60/2; at BPM 120 and speed 0.5 that is 120*0.5/60/2 =
            // 0.5, multiplied by the frame time.
            translation = ((BPM * speed) / 60) / 2 * Time.deltaTime;
            Container.Translate(new Vector3(-translation, 0, 0));
        }
    }

    public void Play() {

    }

    public void Editor_SpeedOnChange(tk2dUIScrollbar scroll) {
        // The integer division rounds down to a multiple of 5 percent; for example, slider 0.57
        // gives 57, then 57/5 = 11, then 11*5 = 55, so speed is 0.55.
        speed = System.Convert.ToInt32((scroll.Value * 100)) / 5 * 5 / 100f;
        tmSpeed.text = speed.ToString();
    }

    public void Editor_ResetSpeed() {
        speedSlider.Value = 0.5f;
    }
}
