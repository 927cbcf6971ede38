/*
 * Builds the chord library around a PGChordDB. It has a nut, six strings with five finger places
 * each, a fret code per string, four numbered fingers, two barres in a hidden group, four variant
 * selectors, and selectors for twelve roots and five chord types. It then adds the PGFretZealot
 * board and its UI window, which take their colours from menu, so Core must run first. Barre
 * builds each barre inactive, with its start and end points, body sprite and finger label.
 */
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The chord library: six strings with finger places, frets, fingers, fret codes, two barres and the selectors.</summary>
    static void Library()
    {
        PGChordDB db = Add<PGChordDB>("PGChordDB");
        db.tmChordName = Label("LibraryChordName", db);
        db.sFretStart = Label("LibraryFirstFret", db);
        db.fretStart_Left = Obj("LibraryFirstFretLeft", db).transform;
        db.fretStart_Left.localPosition = new Vector3(-1, 0, 0);
        db.fretStart_Right = Obj("LibraryFirstFretRight", db).transform;
        db.fretStart_Right.localPosition = new Vector3(1, 0, 0);
        Localized("LibraryTitle", db, "CHORDLIB");
        // The nut becomes the first entry in Frets.
        db.Frets.Add(Add<PGChordDBFret>("LibraryNut", db));
        for (int s = 0; s < 6; s++)
        {
            PGChordDBString line = Add<PGChordDBString>("LibraryString" + s, db);
            for (int r = 0; r < 5; r++)
            {
                Transform place = Obj("LibraryString" + s + "Fret" + r, line).transform;
                // This sets the world position, not the local one. For example, string 2, place 3
                // sits at (2, -3, 0).
                place.position = new Vector3(s, -r, 0);
                line.FingerPos.Add(place);
            }
            db.Strings.Add(line);
            PGChordDBFretCode code = Add<PGChordDBFretCode>("LibraryFretCode" + s, db);
            code.tmFretCode = Label("LibraryFretCodeText" + s, code);
            db.FretCodes.Add(code);
        }
        for (int f = 0; f < 4; f++)
        {
            // Fingers are numbered 1 to 4 in both their names and their labels.
            PGChordDBFinger finger = Add<PGChordDBFinger>("LibraryFinger" + (f + 1), db);
            finger.tmFinderID = Label("LibraryFingerNumber" + (f + 1), finger, (f + 1).ToString());
            db.Fingers.Add(finger);
        }
        // The markers wake with the scene (Awake keeps their transform) and hide in the first frame, until a pick.
        db.Invoke("HideAllFingers", 0);
        db.BarreGO = Obj("LibraryBarres", db, false);
        db.Barre1 = Barre("LibraryBarre1", db.BarreGO.transform);
        db.Barre2 = Barre("LibraryBarre2", db.BarreGO.transform);
        db.VariantArray = new GameObject[4];
        for (int v = 0; v < 4; v++)
        {
            db.VariantArray[v] = Obj("LibraryVariant" + (v + 1), db);
            // Each selector's Var is its variant's number, from 1 to 4.
            Add<PGChordDBVarSelect>("LibraryVariantSelect" + (v + 1), db.VariantArray[v].transform).Var = v + 1;
        }
        for (int n = 0; n < wheelRoots.Length; n++)
        {
            PGChordDBNoteSelect note = Add<PGChordDBNoteSelect>("LibraryNote" + n, db);
            // Note takes the root's first letter. A two-character root such as "C{" gets Acc "{",
            // and every other root gets an empty Acc.
            note.Note = wheelRoots[n].Substring(0, 1);
            note.Acc = wheelRoots[n].Length > 1 ? "{" : "";
        }
        // Five types. The major type is written "M" here, while the wheel in Timeline uses an
        // empty string for it.
        string[] types = { "M", "m", "7", "m7", "maj7" };
        for (int t = 0; t < types.Length; t++) Add<PGChordDBExtSelect>("LibraryType" + t, db).Ext = types[t];

        PGFretZealot board = Add<PGFretZealot>("PGFretZealot");
        board.intensity = 4;
        PGFretZealotUI ui = Add<PGFretZealotUI>("PGFretZealotUI");
        // The board window starts hidden, and its connect and disconnect colours reuse the menu's
        // active and passive button colours.
        menu.FretZealotWindow = Obj("FretZealotWindow", ui, false);
        ui.tmConnectText = Label("FZConnectText", menu.FretZealotWindow.transform, "Connect");
        ui.tmStatus = Label("FZStatus", menu.FretZealotWindow.transform);
        ui.goLoading = Obj("FZLoading", menu.FretZealotWindow.transform, false);
        ui.Color_Connect = menu.ButColorAkt;
        ui.Color_Disconnect = menu.ButColorPas;
    }

    static PGChordDBBarre Barre(string name, Transform parent)
    {
        // Made inactive, under a group that is itself inactive.
        PGChordDBBarre b = Add<PGChordDBBarre>(name, parent, false);
        b.trStart = Obj(name + "Start", b).transform;
        b.trEnd = Obj(name + "End", b).transform;
        b.sBody = Add<tk2dSlicedSprite>(name + "Body", b);
        b.tmBarreFinger = Label(name + "Finger", b);
        return b;
    }
}
