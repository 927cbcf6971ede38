/*
 * Builds the core of the player's scene: two touch-driven cameras and a UI camera, the 3D hand's
 * Engine with its sounds and string colliders, the staff chart, the language object, the
 * MenuManager wired to all of these, the settings window and the intro. Core stores menu, engine,
 * language and the UI camera in static fields that the other build steps of Scenes read, so it has
 * to run before them. Localized makes a label and registers a PGTMProLocaleHelper for it in
 * locales, which Core empties first. Each object is created through Add, Obj, Label or Many, and
 * its references are set right after.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Set by Core and read by the later build steps, such as Lessons, Library, Songs and Timeline,
    /// which write into menu and engine.
    /// </summary>
    static MenuManager menu;
    static Engine engine;
    static PGLocalization language;
    static Camera uiCamera;
    /// <summary>
    /// Every helper made by Localized. Core clears it at its start, so a second build does not keep
    /// helpers from an earlier one.
    /// </summary>
    static readonly List<PGTMProLocaleHelper> locales = new List<PGTMProLocaleHelper>();

    /// <summary>A label whose text follows the chosen language.</summary>
    public static TextMeshPro Localized(string name, Component parent, string key)
    {
        TextMeshPro t = Label(name, parent);
        // The helper is given both the key and the label it updates.
        PGTMProLocaleHelper h = t.gameObject.AddComponent<PGTMProLocaleHelper>();
        h.LocaleKey = key;
        h.tmText = t;
        locales.Add(h);
        return t;
    }

    /// <summary>The cameras, the 3D hand and its engine, the chord chart, the language, the main menu and the settings.</summary>
    static void Core()
    {
        locales.Clear();
        // Kept in uiCamera because the diploma page built later needs it.
        uiCamera = Add<Camera>("UICamera");
        uiCamera.gameObject.AddComponent<PGPostRenderCaller>();
        Camera kamer = Add<Camera>("MainCamera");
        Camera kamerSag = Add<Camera>("RightCamera");
        // Both cameras get drag, pinch and orbit. The menu wiring below fetches these with
        // GetComponent, so they must be added first.
        foreach (Camera c in new[] { kamer, kamerSag })
        {
            c.gameObject.AddComponent<DragRecognizer>();
            c.gameObject.AddComponent<PinchRecognizer>();
            c.gameObject.AddComponent<TBOrbit>();
        }

        // The middle panel: the chord's name and the chart, which layouts and the quiz hide.
        Transform orta = Obj("Orta").transform;
        engine = Add<Engine>("Engine");
        engine.akorlar = ChordTable();
        engine.Muting = new[] { new Mute { animName = "Mute", Ses1 = new AudioClip { name = "Mute1" }, Ses2 = new AudioClip { name = "Mute2" }, Ses3 = new AudioClip { name = "Mute3" },
            Ses4 = new AudioClip { name = "Mute4" }, Ses5 = new AudioClip { name = "Mute5" }, Ses6 = new AudioClip { name = "Mute6" } } };
        engine.TimeSes = Many<AudioSource>("TimeSes", 12, engine);
        // The six strings, from the low one, each sounding its pair of TimeSes when the pick (tag Not) crosses it; kept away from the timeline.
        engine.TekCol = Many<BoxCollider>("TekCol", 6, engine, (c, i) => { c.transform.localPosition = new Vector3(0, -20, i * 0.1f); c.gameObject.AddComponent<Play>().Tel = 2 * i; });
        engine.Anim = Add<Animation>("HandAnim", engine);
        engine.SagAnim = Add<Animation>("PickHandAnim", engine);
        engine.Name = Label("ChordName", orta);
        engine.Ahazir = true;
        engine.SagSpd = 0.3f;
        engine.SagCross = 0.2f;
        engine.Rs = Add<RateAndSocial>("RateAndSocial");
        // Window builds both rate windows inactive.
        engine.Rs.RateWindow = Window("RateWindow", "RateText", "Do you like the app? Please rate it!");
        engine.Rs.ThanksWindow = Window("ThanksWindow", "ThanksText", "Thank you!");

        language = Add<PGLocalization>("PGLocalization");
        Add<AkorParent>("AkorParent");
        AkorSes ses = Add<AkorSes>("AkorSes");
        ses.Sesler = Many<AudioSource>("NoteSource", 12, ses);
        // 22 clips, named Note0 to Note21; only their names are set.
        ses.Nota = new AudioClip[22];
        for (int i = 0; i < ses.Nota.Length; i++) ses.Nota[i] = new AudioClip { name = "Note" + i };
        Add<Metronome>("Metronome");

        NotaDef chart = Add<NotaDef>("NotaDef", orta);
        chart.Not = Many<Score>("StaffNote", 6, chart, (s, i) => s.Ac = Label("StaffNoteAcc" + i, s));
        chart.Ciz = Many<Ekciz>("LedgerLine", 4, chart);
        chart.Fing = Many<ChartFing>("ChartFinger", 4, chart);
        // xVal spaces the six chart strings evenly from 0.878 down to -0.878 in steps of 0.35,
        // mirrored around zero.
        chart.Bos = Many<ChartBos>("ChartString", 6, chart, (b, i) => { b.Sig = Label("ChartStringMark" + i, b); b.xVal = new[] { 0.878f, 0.528f, 0.178f, -0.178f, -0.528f, -0.878f }[i]; });
        chart.Fret = Add<ChartPerd>("ChartFret", chart);
        chart.Fret.Fr = Label("ChartFretNumber", chart.Fret);
        chart.Barr = Add<Barre>("ChartBarre", chart);
        chart.Barr.Bar = Add<tk2dSlicedSprite>("ChartBarreSprite", chart.Barr);
        chart.Sus = Label("ChartRest", chart);

        menu = Add<MenuManager>("MenuManager");
        menu.Eng = engine;
        menu.Orta = orta.gameObject;
        menu.NotaChart = chart.gameObject;
        menu.Kamer = kamer;
        menu.KamerSag = kamerSag;
        // These reads rely on the camera loop above having already added the components.
        menu.Dist = kamer.GetComponent<TBOrbit>();
        menu.DistSag = kamerSag.GetComponent<TBOrbit>();
        menu.Drag = kamer.GetComponent<DragRecognizer>();
        menu.DragSag = kamerSag.GetComponent<DragRecognizer>();
        menu.Pinch1 = kamer.GetComponent<PinchRecognizer>();
        menu.PinchSag = kamerSag.GetComponent<PinchRecognizer>();
        menu.pipi = new[] { 71, 116, 114, 67, 104, 100, 51, 68 };
        menu.SesVer = true;
        menu.Sresol = 8;
        // The starting selection is the note C with an empty accidental.
        menu.SecNote = "C"; menu.SecNoteAcc = ""; menu.SecNote1 = "";
        // These menu colours are also reused by the song tabs and the board UI in other build
        // steps.
        menu.ButColorAkt = new Color32(255, 195, 68, 255);
        menu.ButColorPas = new Color32(128, 128, 128, 255);
        menu.ButColorPas_Text = new Color32(160, 160, 160, 255);
        menu.IsimColorAkt = new Color32(255, 255, 255, 255);
        menu.IsimColorPas = new Color32(120, 120, 120, 255);
        menu.Basari = new Color32(255, 195, 68, 255);
        menu.AcilZemin = new Color32(60, 160, 90, 255);
        menu.AcilYazi = new Color32(255, 255, 255, 255);
        // The menu starts hidden. The language button and the titles below hang under it, so they
        // are hidden with it.
        menu.Menu = Obj("Menu", menu, false);
        menu.Guide = Label("PatternGuide", menu);
        menu.Rests = Label("RestsLabel", menu);
        menu.SelLang = Label("SelectedLanguage", menu.Menu.transform);
        menu.LangParent = Obj("LanguageButton", menu.Menu.transform);
        Localized("LanguageCaption", menu.LangParent.transform, "LANGUAGE");
        Localized("MenuTitle", menu.Menu.transform, "MENU");
        menu.UstCamBut = Add<tk2dSprite>("TopViewButton", menu);
        menu.PlayBut = Add<tk2dSprite>("PlayButton", menu);
        menu.LoopBut = Add<tk2dSprite>("LoopButton", menu);
        menu.ArpEl = Add<ElLeftRight>("ArpeggioHand", menu);
        menu.Baic3d = Obj("PhotoBadge", menu, false);

        CamEngine cam = Add<CamEngine>("CamEngine");
        cam.TkCam = kamer;

        Settings settings = Add<Settings>("Settings");
        settings.SettingsWin = Obj("SettingsWindow", settings, false);
        Localized("SettingsTitle", settings.SettingsWin.transform, "SETTINGS");
        string[] keys = { "HAND", "NOTENAMES", "STRUMARP", "DARKMODE" };
        // Four toggles. Each one's Type is its index, and its caption key comes from keys in the
        // same order.
        settings.Toog = Many<ToogleBut>("Toggle", 4, settings.SettingsWin.transform, (t, i) =>
        {
            t.Type = i;
            t.fr = true;
            Localized("ToggleCaption" + i, t, keys[i]);
            // Icon1 holds the Off object, which starts visible, and the On object, which starts
            // hidden.
            t.Icon1 = new[] { Obj("Toggle" + i + "Off", t), Obj("Toggle" + i + "On", t, false) };
            // Only toggle 1 carries text, and it is given three note-naming labels to show.
            if (i == 1) { t.isText = true; t.Yazi = new[] { "C D E", "Do Re Mi (Si)", "Do Re Mi (Ti)" }; t.Konu = Label("Toggle1Text", t); }
        });
        settings.darkModeRef = Add<DarkMode>("DarkMode", settings);
        // Dark mode gets the guide label and the chord-name label, so both must exist before this
        // line.
        settings.darkModeRef.TxtMesh = new[] { menu.Guide, engine.Name };

        Intro intro = Add<Intro>("Intro");
        intro.Logo = Add<SpriteRenderer>("Logo", intro);
        intro.FZLogo = Add<SpriteRenderer>("FZLogo", intro);
        intro.FZText = Label("FZText", intro, "LORLANIA");
        intro.LogoBG = Add<tk2dSprite>("LogoBG", intro);
        // The logos and the FZ text start fully transparent.
        intro.Logo.color = intro.FZLogo.color = intro.FZText.color = new Color(1, 1, 1, 0);
        PGSetAlphaMulti hints = Add<PGSetAlphaMulti>("Hints", intro);
        intro.multiAlpha = hints;
        intro.Orbit_Mobile = Obj("OrbitHint", hints);
        intro.Pinch_Mobile = Obj("PinchHint", hints);
        foreach (GameObject hint in new[] { intro.Orbit_Mobile, intro.Pinch_Mobile })
        {
            PGSetAlpha a = hint.AddComponent<PGSetAlpha>();
            a.compType = eCompType.TMPRO;
            // The hint text is chosen by the object's name. Like the logos, its colour starts at
            // alpha 0.
            a.Comp = Label(hint.name + "Text", hint.transform, hint.name == "OrbitHint" ? "Drag to turn the hand" : "Pinch to zoom");
            ((TextMeshPro)a.Comp).color = new Color(1, 1, 1, 0);
            hints.AlphaList.Add(a);
        }
    }
}
