/*
 * Loads a chord database from a JSON resource into a lookup by root note, then extension, then
 * variant list, and draws the selected chord as a fretboard diagram. Selector components call
 * SetNote, SetExt or SetVar. Each of these fetches the variant list, may refresh the visible
 * variant buttons, and draws through UpdateChart and ShowChord. ShowChord parses the finger and
 * fret strings into per-string positions, then places finger markers and open or muted labels. Any
 * finger used on more than one string is drawn as a barre, with two barre objects available. Awake
 * sets the static inst before Start loads the data, and the selectors and barres reach the diagram
 * through it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PGMiniJSON;
using System.Linq;

public class PGChordDB : MonoBehaviour
{
    public static PGChordDB inst = null;
    public bool isLefty;
    public List<PGChordDBFret> Frets = new List<PGChordDBFret>();
    public List<PGChordDBString> Strings = new List<PGChordDBString>();
    public List<PGChordDBFinger> Fingers = new List<PGChordDBFinger>();
    public List<PGChordDBFretCode> FretCodes = new List<PGChordDBFretCode>();

    public TMPro.TextMeshPro tmChordName;


    public GameObject BarreGO;
    public PGChordDBBarre Barre1;
    public PGChordDBBarre Barre2;

    public TMPro.TextMeshPro sFretStart;
    public Transform fretStart_Left;
    public Transform fretStart_Right;

    /// <summary>
    /// Keyed by root note, such as "C" or "C♯", then by extension, with "M" for plain major. Each
    /// entry holds the variants in the order they appear in the file.
    /// </summary>
    public Dictionary<string,Dictionary<string, List<ChordDBItem>>> Chords = new Dictionary<string,Dictionary<string, List<ChordDBItem>>>();
    public string selectedNote = "C";
    public string selectedExt = "M";
    /// <summary>
    /// Zero-based index into the current variant list, because SetVar subtracts one. UpdateChart
    /// lowers it to the last variant when it is out of range.
    /// </summary>
    public int selectedVar = 1;
    public string ChordName
    {
        get
        {
            // Major chords show the root alone. Note "C" with ext "M" gives "C", and with ext "m7"
            // gives "Cm7".
            return string.Format("{0}{1}", selectedNote, selectedExt == "M" ? string.Empty : selectedExt);
        }
    }

    public GameObject[] VariantArray;
    public tk2dUIScrollableArea VariantScroll;


	void Awake () {
		inst = this;
	}

    void Start()
    {
		LoadDatabase();
    }




    public void SetNote(string n)
    {
        selectedNote = n;
        var chordParent = GetChordParent();
        UpdateMax(chordParent.Count);
        UpdateChart(chordParent);
    }


    public void SetExt(string e)
    {
        // Selector strings write '{' and '}' for the sharp and flat signs, and this turns them
        // into the glyphs used in the database keys.
        selectedExt = e.Replace('{','♯').Replace('}','♭');
        var chordParent = GetChordParent();
        UpdateMax(chordParent.Count);
        UpdateChart(chordParent);
    }


    public void SetVar(int v)
    {
        // v is one-based, so the first variant button (v = 1) selects index 0.
        selectedVar = v-1;
        var chordParent = GetChordParent();
        UpdateChart(chordParent);
    }


    public List<ChordDBItem> GetChordParent()
    {
        // Throws KeyNotFoundException if the note or the extension is not in the loaded database.
        return Chords[selectedNote][selectedExt];
    }



    public void UpdateChart(List<ChordDBItem> chordParent)
    {
        // An empty list leaves the chart that was last drawn on screen.
        if (chordParent.Count == 0)
            return;

        // For example, selectedVar 4 with 3 variants becomes 2, which is the last variant.
        if (selectedVar >= chordParent.Count)
            selectedVar = chordParent.Count-1;

        var chItem = chordParent[selectedVar];
        ShowChord(ChordName, chItem.fingers, chItem.frets, chItem.firstFret);
    }


    /// <summary>
    /// Activates as many variant buttons as there are variants, capped at ten, then resizes the
    /// scroll content and scrolls back to the start. For example, v = 3 activates buttons 0 to 2
    /// and sets ContentLength to 3 * 0.8 + 0.5 = 2.9.
    /// </summary>
    public void UpdateMax(int v)
    {
        if (v > 10)
            v = 10;
        _D.Log("Update Max: " + v);
        for (int i = 0; i < VariantArray.Length; i++)
        {
            VariantArray[i].SetActive( (i+1 <= v) );
        }
        VariantScroll.ContentLength = v * 0.8f + 0.5f;
        VariantScroll.Value = 0f;
    }


    public void LoadDatabase()
    {
        // Once the database is loaded, further calls do nothing.
        if (Chords.Count > 0)
            return;

        TextAsset textasset = Resources.Load<TextAsset>("ChordDB/ChordDB");
        // Top-level keys are chord names, and each value is a list of variant objects with "fr",
        // "fi" and "fs" fields.
        Dictionary<string, object> chordDictionsary = (Dictionary<string, object>)Json.Deserialize(textasset.text);
        chordDictionsary.PGDEach( ch=>
        { 
            var ChordName = ExtractChordName(ch.Key);
            if (!Chords.ContainsKey(ChordName.chordName))
                Chords.Add(ChordName.chordName, new Dictionary<string, List<ChordDBItem> >());

            if (!Chords[ChordName.chordName].ContainsKey(ChordName.chordExtend))
                Chords[ChordName.chordName].Add(ChordName.chordExtend, new List<ChordDBItem>());

            List<ChordDBItem> chList = new List<ChordDBItem>();
            var chords = (List<object>) ch.Value;
            chords.PGEach( v=> { 
                var varDic = (Dictionary<string, object>) v;
                var frets = varDic["fr"].ToString();
                var fingers = varDic["fi"].ToString();
                // Going through ToString converts "fs" whether the JSON holds it as a number or as
                // a string.
                var firstFret = Convert.ToInt32(varDic["fs"].ToString());
                chList.Add(new ChordDBItem{ fingers = fingers, frets = frets, firstFret = firstFret});
            });
            // The list is appended to, so two JSON keys that split into the same note and
            // extension merge their variants.
            Chords[ChordName.chordName][ChordName.chordExtend].AddRange(chList);

        });
    }


    /// <summary>
    /// Takes the first character as the root, or the first two when the second is '♯', and the rest
    /// as the extension. "C" gives ("C","M"), "C♯" gives ("C♯","M"), "Am" gives ("A","m") and
    /// "C♯m7" gives ("C♯","m7").
    /// </summary>
    public ChordName ExtractChordName(string n)
    {
        ChordName chordname = new ChordName { chordName = string.Empty, chordExtend =string.Empty};

        if (n.Length == 1 || ( n.Length == 2 && n[1] == '♯'))
        { 
            chordname.chordName = n;
            chordname.chordExtend = "M";
            return chordname;
        }
        
        int k = 1;
        if (n.Length> 1 && n[1] == '♯')
        { 
            k = 2;
        }

        string cName = n.Substring(0,k);
        string ext = string.Empty;
        if (n.Length> 1)
        { 
            ext = n.Substring(k);
        }

        chordname.chordName = cName;
        chordname.chordExtend = ext;

        return chordname;

    }


    /// <summary>
    /// aFinger holds one digit for each fretted string, and aFret holds one comma-separated value
    /// per string, with "x" for a muted string. A firstFret above 1 shifts the diagram and shows
    /// that number beside it.
    /// </summary>
    public void ShowChord(string chordName, string aFinger, string aFret, int firstFret)
    { 
        var fpArray = ParseChordString(aFinger, aFret);
        // Reverses the glyph mapping done in SetExt before the name is displayed.
        tmChordName.text = chordName.Replace('♯','{').Replace('♭','}');
        sFretStart.text = firstFret > 1 ? firstFret.ToString() : string.Empty;

        // Frets[0] is shown only when the diagram starts at the first fret.
        Frets[0].gameObject.SetActive( firstFret <= 1);

        var fingersInt = new List<int>();
        foreach (var i in aFinger)
        {
            fingersInt.Add(Convert.ToInt32(i.ToString()));
        }
        // Fingers that appear more than once in aFinger become barres and are drawn by ShowBarre
        // instead of as single markers.
        var barre = BarreChecker(fingersInt);

        bool isBarre = barre.Count > 0;
        List<sBarreDef> showingBarre = new List<sBarreDef>();
        int startBarreString = -1;
        int endBarreString = -1;
        int startBarreFret = -1;
        int barreShowIndex = 1;

        // Every marker is hidden first, so markers from the previous chord do not stay on screen.
        Fingers.PGEach( f=> { f.gameObject.SetActive(false);});


        var sFpArray = new List<sFretPos>();
        sFpArray.AddRange(fpArray);
        sFretStart.transform.PGSetLocalPosX( isLefty ? fretStart_Left.localPosition.x : fretStart_Right.localPosition.x);
        // For left-handed layout the string order is mirrored, so index i addresses the mirrored
        // string transform and fret label.
        if (isLefty)
            sFpArray.Reverse();

        for (int i = 0; i < sFpArray.Count; i++)
        {
            sFretPos sFp = sFpArray[i];
            int visualFretID = sFp.Fret;
            FretCodes[i].SetText(sFp.Fret);

            // A marker is placed for each string whose finger number is above zero and is not a
            // barre finger.
            if ((!isBarre && sFp.Finger > 0) || (isBarre && barre.NotBarreFinger(sFp.Finger) && sFp.Finger > 0))
            {
                if (firstFret > 1)
                {
                    // For example, fret 7 with firstFret 5 gives visual fret 3, which is
                    // FingerPos[2].
                    visualFretID = sFp.Fret - (firstFret - 1);
                }
                var fingerTr = Strings[i].FingerPos[visualFretID-1];
                Fingers[sFp.Finger-1].ShowFinger(fingerTr.position);
            }
        }

        foreach (var b in barre)
        {
            // A barre spans from the first to the last string that uses its finger, at the fret of
            // the first of those strings.
            startBarreString = sFpArray.FindIndex( f=> f.Finger == b.Finger);
            endBarreString = sFpArray.FindLastIndex( f=> f.Finger == b.Finger);
            startBarreFret = sFpArray[startBarreString].Fret;
            // Barres are numbered 1, 2 and so on in the order BarreChecker found them. ShowBarre
            // sends ID 1 to Barre1 and every other ID to Barre2.
            showingBarre.Add(new sBarreDef{ barreID = barreShowIndex++, firstFret = firstFret, fret = startBarreFret, start = startBarreString, end = endBarreString, fingerID = b.Finger});
        }
        ShowBarre(showingBarre);


    }

    void ShowBarre(List<sBarreDef> barre)
    {
        // Barre2 is shown only when there are two or more barres.
        BarreGO.SetActive(barre.Count > 0);
        Barre1.gameObject.SetActive(barre.Count > 0);
        Barre2.gameObject.SetActive(barre.Count > 1);
        barre.PGEach( b=> (b.barreID == 1 ? Barre1 : Barre2).ShowBarre(b.firstFret, b.fret, b.start, b.end, b.fingerID));
    }






    /// <summary>
    /// Returns the fretted position with the lowest fret above zero. If no string is fretted it
    /// returns the sentinel whose fields are all 99.
    /// </summary>
    sFretPos GetFirstFret(List<sFretPos> code)
    {
        sFretPos fret = new sFretPos{Finger = 99, Fret = 99, StringID = 99};
        code.PGEach( f=> { 
            if (f.Fret > 0 && f.Fret < fret.Fret)
                fret = f;
        });
        return fret;
    }




    public void HideAllFingers()
    {
        for (int i = 0; i < Fingers.Count; i++)
        {
            Fingers[i].gameObject.SetActive(false);
        }
    }



    /// <summary>
    /// Gives each string the next finger digit only when its fret is above zero, so open (0) and
    /// muted (-1) strings get finger 0. For example, fingers "123" with frets "x,3,2,0,1,0" gives
    /// fingers 1, 2 and 3 to strings 1, 2 and 4.
    /// </summary>
    List<sFretPos> ParseChordString(string aFinger, string aFret)
    { 
        var fingers = new List<int>();
        var frets = new List<int>();

        foreach (var i in aFinger)
        {
            fingers.Add(Convert.ToInt32(i.ToString()));
        }

        string[] f = aFret.Split(new char[] { ',' });
        foreach (var a in f)
        {
            int fIndex = -1;
            if (!a.Equals("x"))
                fIndex = Convert.ToInt32(a);
            frets.Add(fIndex);
        }

        int j = 0;
        int sId = 0;
        var chord = new List<sFretPos>();
        frets.PGEach( fr=> { 
            int i = 0;
            if (fr > 0)
            { 
                i = fingers[j];
                j++;
            }
            var p = new sFretPos{Fret = fr, StringID = sId, Finger = i};
            chord.Add(p);
            sId++;
        });

        return chord;
    }


    /// <summary>
    /// Returns one entry for each distinct finger that occurs two or more times, together with its
    /// count. For example, [1,3,3,3] yields finger 3 with count 3.
    /// </summary>
    public List<sBarre> BarreChecker(List<int> list)
    {
        var l = new List<sBarre>();

        var dis = list.Distinct();

        foreach (var di in dis)
        {
            var c = list.ListCounter(di);
            if ( c > 1)
            {
                l.Add(new sBarre{ count = c, Finger=  di } );
            }
        }
        return l;
    }
}



public static class FingeringExt
{
    /// <summary>
    /// Counts how many elements equal x.
    /// </summary>
    public static int ListCounter(this List<int> l, int x)
    {
        int i = 0;
        l.PGEach( c=> { 
            if (c == x)
                i++;
        });
        return i;
    }

    /// <summary>
    /// True when x is not the finger of any barre in the list.
    /// </summary>
    public static bool NotBarreFinger(this List<sBarre> l, int x)
    {
        for (int i = 0; i < l.Count; i++)
        {
            if (l[i].Finger == x)
                return false;
        }
        return true;
    }
}


/// <summary>
/// One chord variant, kept as the raw fret and finger strings plus the starting fret.
/// </summary>
public class ChordDBItem{
    public string frets;
    public string fingers;
    public int firstFret;

    public override string ToString()
    {
        return string.Format("frets: {0} fingers: {1}", frets, fingers);
    }
}


public class ChordName{
    public string chordName;
    public string chordExtend;

    public override string ToString()
    {
        return string.Format("{0}{1}",chordName, chordExtend);
    }
}
