/*
 * Builds the timeline that plays a song. Its scroll content holds the pattern steps, the bar end,
 * the playhead, the insert marker, the delete button and the end point. It then builds the strum
 * and arpeggio engines with their preset buttons; the layout, rest and time-signature controls;
 * four groups; the note wheel; and templates for chord blocks and rhythm blocks. Playback runs on
 * collider contact: the playhead's trigger meets the step, chord block, bar-end and end boxes as
 * it moves along x, so box offsets and the order of creation decide what happens first. It writes
 * into menu and engine, so Core must already have run.
 */
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Eight strum presets. The first four have eight steps and the last four have six, matching
    /// the 4/4 and 3/4 names given to them below.
    /// </summary>
    static readonly string[][] strums =
    {
        new[] { "D", "-", "D", "-", "D", "-", "D", "-" }, new[] { "D", "-", "D", "U", "-", "U", "D", "U" },
        new[] { "D", "U", "D", "U", "D", "U", "D", "U" }, new[] { "D", "-", "X", "U", "D", "-", "X", "U" },
        new[] { "D", "-", "D", "-", "D", "-" }, new[] { "D", "-", "D", "U", "D", "U" },
        new[] { "D", "U", "D", "U", "D", "U" }, new[] { "D", "-", "X", "U", "D", "U" },
    };
    /// <summary>
    /// Six arpeggio presets: the first five have eight steps and the last has six.
    /// </summary>
    static readonly string[][] arpeggios =
    {
        new[] { "p", "i", "m", "a", "p", "i", "m", "a" }, new[] { "p", "i", "m", "i", "p", "i", "m", "i" },
        new[] { "p", "m", "i", "m", "p", "m", "i", "m" }, new[] { "p", "a", "m", "i", "p", "a", "m", "i" },
        new[] { "p", "i", "m", "a", "m", "i", "p", "-" }, new[] { "p", "i", "m", "i", "m", "i" },
    };
    /// <summary>
    /// Twelve roots. A second character "{" marks the roots that get an alternate name on the
    /// wheel.
    /// </summary>
    static readonly string[] wheelRoots = { "C", "C{", "D", "D{", "E", "F", "F{", "G", "G{", "A", "A{", "B" };
    /// <summary>
    /// The empty first type is labelled "maj" on the wheel.
    /// </summary>
    static readonly string[] wheelTypes = { "", "m", "7", "m7", "maj7", "sus4", "sus2", "7sus4" };

    /// <summary>A pattern step's box, for the playhead to hit.</summary>
    static Component Step(Component s)
    {
        // With centre 0.3 and width 0.2, the box covers local x from 0.2 to 0.4. So a step at x 3
        // spans 3.2 to 3.4, just after a chord block at x 3, whose box spans 3.0 to 3.2.
        BoxCollider box = s.gameObject.AddComponent<BoxCollider>();
        box.center = new Vector3(0.3f, 0, 0);
        box.size = new Vector3(0.2f, 1, 1);
        return s;
    }

    /// <summary>The timeline with its playhead, insert marker, chord and rhythm prefabs, the pattern engines and buttons, the note wheel and the groups.</summary>
    static void Timeline()
    {
        menu.TimelineGo = Obj("Timeline", menu);
        menu.Scroll = Add<tk2dUIScrollableArea>("TimelineScroll", menu.TimelineGo.transform);
        // Ten units of the timeline are visible at once.
        menu.Scroll.VisibleAreaLength = 10;
        menu.Content = Obj("TimelineContent", menu.Scroll).transform;
        menu.Scroll.contentContainer = menu.Content.gameObject;
        engine.scroll = menu.Scroll;

        // The pattern: a bar is 8 units (Hareket's speed), one step an eighth. A step's box sits just
        // after the chord block's box, so the chord is set before its first stroke; the end of the bar
        // shifts the pattern on by Mes or ends a single chord's play. Made before the playhead, so an
        // arpeggio step (tag Not) sets its finger before the playhead's PlayArp plucks it.
        menu.StArPar = Obj("PatternParent", menu.Content).transform;
        menu.Strum = Obj("StrumSteps", menu.StArPar).transform;
        // Steps get Sira 1 to 8 and sit at x 0 to 7, one unit apart.
        menu.StrYon = Many<StrumYon>("StrumStep", 8, menu.Strum, (s, i) => { s.Sira = i + 1; s.transform.localPosition = new Vector3(i, 0, 0); Step(s); });
        // The arpeggio steps start hidden, while the strum steps stay shown.
        menu.Arpejs = Obj("ArpeggioSteps", menu.StArPar, false).transform;
        menu.ArpYon = Many<Arpej>("ArpeggioStep", 8, menu.Arpejs, (a, i) => { a.Sira = i + 1; a.transform.localPosition = new Vector3(i, 0, 0); Step(a).tag = "Not"; });
        menu.ArpHarf = Add<Pima>("ArpeggioFingers", menu.Arpejs);
        // Pima is given the same eight arpeggio steps.
        menu.ArpHarf.Pim = menu.ArpYon;
        RhytZipla bar = Add<RhytZipla>("PatternEnd", menu.StArPar);
        // At x 8, the bar end's 0.2-wide box spans 7.9 to 8.1, past the last step's box at 7.2 to
        // 7.4.
        bar.transform.localPosition = new Vector3(8, 0, 0);
        bar.Pattern = menu.StArPar;
        bar.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.2f, 1, 1);

        Hareket tl = Add<Hareket>("Playhead", menu.Content);
        menu.Tl = tl;
        tl.Content = menu.Content;
        tl.Hr = 2;
        tl.Tempo = 120;
        tl.Scr = Add<tk2dUIScrollbar>("TempoDial", menu);
        tl.Hiz = Add<tk2dUIProgressBar>("SpeedBar", menu);
        // The playhead carries a thin trigger box 0.1 wide and is tagged Col. The step, block and
        // end boxes react to it.
        BoxCollider head = tl.gameObject.AddComponent<BoxCollider>();
        head.isTrigger = true;
        head.size = new Vector3(0.1f, 1, 1);
        tl.tag = "Col";
        tl.gameObject.AddComponent<PlayArp>();

        menu.Insert = Add<InsertBut>("InsertMarker", menu.Content);
        menu.Insert.Tk = menu.Kamer;
        menu.Insert.ContParent = menu.Content;
        menu.Insert.gameObject.AddComponent<MeshRenderer>();
        BoxCollider marker = menu.Insert.gameObject.AddComponent<BoxCollider>();
        marker.isTrigger = true;
        marker.size = new Vector3(0.1f, 1, 1);
        menu.NotSil = Obj("DeleteChordButton", menu.Content).transform;
        menu.EndPoint = Add<StopLoop>("TimelineEnd", menu.Content).transform;
        // StopLoop is handed the playhead it acts on.
        menu.EndPoint.GetComponent<StopLoop>().Har = tl;
        // Tall enough to meet the insert marker both at rest (y 0) and lifted over a tapped chord (y 1.21).
        menu.EndPoint.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.1f, 3, 2);
        menu.EndPoint.tag = "End";
        menu.EndPoint.gameObject.AddComponent<Durdur>();


        // The two pattern panels that both engines switch.
        GameObject stru = Obj("StrumPatterns", menu), arpu = Obj("ArpeggioPatterns", menu, false);
        menu.Se = Add<StrumEngine>("StrumEngine", menu);
        menu.Se.Stru = stru;
        menu.Se.Arpu = arpu;
        // Preset i gets strums[i]. Its name is "4/4 Strum" or "3/4 Strum" followed by i % 4 + 1,
        // so preset 5 is named "3/4 Strum 2".
        menu.Se.StrSec = Many<ButStrEditor>("StrumPattern", strums.Length, stru.transform, (b, i) =>
        {
            b.Strokes = strums[i];
            b.Oks = Label("StrumPatternStrokes" + i, b);
            b.Isim = Label("StrumPatternName" + i, b, (i < 4 ? "4/4 Strum " : "3/4 Strum ") + (i % 4 + 1));
        });
        // The first preset of each engine starts selected.
        menu.Se.Bse = menu.Se.StrSec[0];
        menu.Ae = Add<ArpejEngine>("ArpeggioEngine", menu);
        menu.Ae.Stru = stru;
        menu.Ae.Arpu = arpu;
        menu.Ae.ArpSec = Many<ButArpEditor>("ArpeggioPattern", arpeggios.Length, arpu.transform, (b, i) =>
        {
            b.Fing = arpeggios[i];
            b.Pim = Label("ArpeggioPatternFingers" + i, b);
            b.Isim = Label("ArpeggioPatternName" + i, b, "Arpeggio " + (i + 1));
        });
        menu.Ae.Bae = menu.Ae.ArpSec[0];

        menu.StrPar = Obj("StrumButtons", menu, false);
        // Four strum buttons and four arpeggio buttons, each with StrType 0 to 3.
        menu.StrButs = Many<StrumBut>("StrumButton", 4, menu.StrPar.transform, (b, i) => b.StrType = i);
        menu.ArpPar = Obj("ArpeggioButtons", menu, false);
        menu.ArpButs = Many<StrumBut>("ArpeggioButton", 4, menu.ArpPar.transform, (b, i) => b.StrType = i);
        menu.LayoutButs = Many<LayoutBut>("LayoutButton", 3, menu, (b, i) => b.LayType = i);
        // The rest buttons get Res 2, 4, 6 and 8.
        menu._Rbuts = Many<ResButs>("RestLength", 4, menu, (b, i) => b.Res = 2 * (i + 1));
        Add<RestToog>("RestToggle", menu);
        menu.Resol = Add<ResChange>("TimeSignature", menu);
        menu.Resol.Reso = Label("TimeSignatureText", menu.Resol, "4/4");
        menu.Resol.isDort = true;
        menu.Gest = Add<PGTLGesturemask>("GestureMask", menu);

        // Four groups with GrID 0 to 3, labelled Group 1 to Group 4. Each one's content object is
        // stored in its own field on menu.
        menu.Agr = Many<SelectGr>("Group", 4, menu, (g, i) => { g.GrID = i; g.Yazi = Label("GroupName" + i, g, "Group " + (i + 1)); });
        menu.Gr1Content = Obj("Group0Content", menu.Agr[0]).transform;
        menu.Gr2Content = Obj("Group1Content", menu.Agr[1]).transform;
        menu.Gr3Content = Obj("Group2Content", menu.Agr[2]).transform;
        menu.Gr4Content = Obj("Group3Content", menu.Agr[3]).transform;

        GameObject wheel = Obj("NoteWheel", menu);
        for (int i = 0; i < wheelRoots.Length; i++)
        {
            NotaSelect n = Add<NotaSelect>("WheelNote" + i, wheel.transform);
            n.No = true;
            n.Nname = wheelRoots[i].Substring(0, 1);
            n.NAcc = wheelRoots[i].Length > 1 ? "{" : "";
            // A root with an accidental gets the next root's letter with "}" as its alternate. For
            // example, "C{" at index 1 takes "D" from index 2. The modulo keeps the index within 0
            // to 11.
            if (n.NAcc.Length > 0) { n.Nname_Alt = wheelRoots[(i + 1) % 12].Substring(0, 1); n.NAcc_Alt = "}"; }
            n.NotName = Label("WheelNoteName" + i, n);
        }
        for (int i = 0; i < wheelTypes.Length; i++)
        {
            NotaSelect n = Add<NotaSelect>("WheelType" + i, wheel.transform);
            n.Nname = wheelTypes[i];
            // Type entries have Regist off and No left unset, unlike the root entries.
            n.Regist = false;
            n.NotName = Label("WheelTypeName" + i, n, i == 0 ? "maj" : wheelTypes[i]);
        }

        GameObject chord = Prefab("TimelineChord");
        Move m = chord.AddComponent<Move>();
        m.Tk = menu.Kamer;
        m.ContParent = menu.Content;
        m.ChrdName = Label("TimelineChordName", chord.transform);
        m.Tc = m.ChrdName.gameObject.AddComponent<TextContainer>();
        m.TkAktif = Obj("TimelineChordActive", chord.transform);
        m.TkPasif = Obj("TimelineChordPassive", chord.transform);
        m._Scale = Obj("TimelineChordBlock", chord.transform).transform;
        ChrdType hit = m._Scale.gameObject.AddComponent<ChrdType>();
        hit.Acal = m;
        // The chord block's box has centre 0.1 and width 0.2, so it covers local x 0 to 0.2 and
        // comes ahead of a step's box.
        BoxCollider start = m._Scale.gameObject.AddComponent<BoxCollider>();
        start.center = new Vector3(0.1f, 0, 0);
        start.size = new Vector3(0.2f, 1, 1);
        // The block is tagged Cal, and its ChrdType points back to the Move.
        m._Scale.tag = "Cal";
        menu.TimeAkor = chord;

        GameObject rhythm = Prefab("RhythmBlock");
        // Turned so that the block's local z, its length, runs along the timeline's x.
        rhythm.transform.localRotation = Quaternion.Euler(0, 90, 0);
        RhytProp r = rhythm.AddComponent<RhytProp>();
        r.Ad = Label("RhythmBlockName", rhythm.transform);
        r.Uz = Add<Size>("RhythmBlockHandle", rhythm.transform);
        // The handle gets back-references to its RhytProp, the block root, the end point, the
        // body, the name label and the timeline content.
        r.Uz.Rp = r;
        r.Uz.BuyukParent = rhythm.transform;
        r.Uz.Uzatici = Obj("RhythmBlockEnd", rhythm.transform).transform;
        r.Uz.GoParent = Obj("RhythmBlockBody", rhythm.transform).transform;
        r.Uz.RiffName = r.Ad.transform;
        r.Uz.Conten = menu.Content;
        r.UzR = r.Uz.gameObject.AddComponent<MeshRenderer>();
        r.UzC = r.Uz.gameObject.AddComponent<BoxCollider>();
        r.Rd = Add<RitDeg>("RhythmBlockTrigger", rhythm.transform);
        r.Rd.Rp = r;
        r.Rd.Akt = Add<MeshRenderer>("RhythmBlockActive", r.Rd);
        r.Rd.Pas = Add<MeshRenderer>("RhythmBlockPassive", r.Rd);
        // The trigger is 0.2 wide, the same width as the step and chord block boxes.
        r.Rd.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.2f, 1, 1);
        menu.TimeRhyt = rhythm;
    }
}
