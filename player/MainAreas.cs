using TMPro;
using UnityEngine;

public static partial class Scenes
{
    static readonly string[] exampleNames = { "Pop in G", "Blues in A", "Fifties in C", "Minor pop in Am", "Jazz ii-V-I", "Andalusian cadence", "Blues in E", "Canon in D", "Sus chords in D", "Folk in G", "Minor blues in Am", "Barre pop in Bm", "Circle in C", "Barre chords in F#", "Ragtime", "Pop in C" };
    static readonly string[] exampleInfos = { "I-V-vi-IV: G D Em C", "12-bar blues: A7 D7 E7", "I-vi-IV-V: C Am F G", "i-VI-III-VII: Am F C G", "Dm7 G7 Cmaj7", "Am G F E", "12-bar blues: E7 A7 B7", "D A Bm F#m G D G A", "D Dsus4 D Dsus2", "I-IV-V-I: G C D G", "Am Dm Am E7", "vi-IV-I-V: Bm G D A", "Am7 Dm7 G7 Cmaj7", "F# D#m B C#", "E7 A7 D7 G", "I-V-vi-IV: C G Am F" };

    /// <summary>The 25 quiz locks and the diploma lock, the quiz pages, answers and marks, the diploma page.</summary>
    static void Lessons()
    {
        menu.SinSayf = Obj("LessonsPage", menu, false);
        Localized("LessonsTitle", menu.SinSayf.transform, "LESSONS");
        menu.HedKil = new KilAc[26];
        for (int i = 0; i < 26; i++)
        {
            KilAc k = Add<KilAc>("Lock" + i, menu.SinSayf.transform, false);
            k.KilID = i;
            k.isSinav = i < 25;
            k.isDiploma = i == 25;
            k.SinavID = i + 1;
            k.SSayi = 10;
            k.EnazGerek = i < 8 ? 6 : i < 16 ? 7 : i < 24 ? 8 : 10;
            k.Sisaret = Label("LockScore" + i, k);
            k.SoSayi = Label("LockNumber" + i, k, (i + 1).ToString());
            k.Tiled = Add<tk2dTiledSprite>("LockBar" + i, k, false);
            menu.HedKil[i] = k;
        }
        menu.Sinavs = new KilAc[25];
        System.Array.Copy(menu.HedKil, menu.Sinavs, 25);

        menu.SinavHazirlan = Obj("QuizIntro", menu, false);
        menu.SinTitle = Label("QuizTitle", menu.SinavHazirlan.transform);
        menu.SinMesaj = Label("QuizMessage", menu.SinavHazirlan.transform);
        menu.TryAg = Label("QuizStartText", menu.SinavHazirlan.transform);
        menu.Later = Label("QuizExitText", menu.SinavHazirlan.transform);
        menu.SinavSayfa = Obj("QuizPage", menu, false);
        menu.Cevap = Many<Cevapla>("Answer", 4, menu.SinavSayfa.transform, (c, i) => c.TmCCevap = Label("AnswerText" + i, c));
        menu.Dy = Many<DogruYanis>("Mark", 10, menu.SinavSayfa.transform, (d, i) =>
        {
            d.gameObject.AddComponent<TextMeshPro>();
            d.Dogru = Obj("MarkRight" + i, d, false);
            d.Yanlis = Obj("MarkWrong" + i, d, false);
        });
        menu.ZamanBar = Add<tk2dSlicedSprite>("QuizTimeBar", menu.SinavSayfa.transform);
        menu.FinYazi = Label("QuizResult", menu.SinavSayfa.transform);
        menu.DiplomPage = Obj("DiplomaPage", menu, false);
        Localized("DiplomaTitle", menu.DiplomPage.transform, "DIPLOMA");
        menu.tmDiplomaDate = Label("DiplomaDate", menu.DiplomPage.transform);
        PGDiplomaManager diploma = Add<PGDiplomaManager>("PGDiplomaManager", menu.DiplomPage.transform);
        diploma.tkCam = menu.Kamer;
        diploma.inputText = TextInput("DiplomaName", diploma);
    }

    /// <summary>A text input field with its labels, as the song name and the diploma name use it.</summary>
    static PGTKUITextInput TextInput(string name, Component parent)
    {
        PGTKUITextInput input = Add<PGTKUITextInput>(name, parent, false);
        input.inputLabel = Add<TextMesh>(name + "Text", input);
        input.emptyDisplayLabel = Add<TextMesh>(name + "Empty", input);
        input.selectionBtn = Add<tk2dUIItem>(name + "Button", input);
        input.maxCharacterLength = 40;
        input.gameObject.SetActive(true);
        return input;
    }

    /// <summary>The song lists (examples and my songs), the save dialog, the example song buttons.</summary>
    static void Songs()
    {
        PGFileManager files = Add<PGFileManager>("PGFileManager");
        files.Window_Example = Obj("ExamplesWindow", files);
        files.Window_MySongs = Obj("MySongsWindow", files, false);
        files.Content_Example = Obj("ExamplesContent", files.Window_Example.transform).transform;
        files.Content_MySongs = Obj("MySongsContent", files.Window_MySongs.transform).transform;
        files.scroll_Example = Add<tk2dUIScrollableArea>("ExamplesScroll", files.Window_Example.transform);
        files.scroll_MySongs = Add<tk2dUIScrollableArea>("MySongsScroll", files.Window_MySongs.transform);
        files.Pages = new[] { files.Window_Example, files.Window_MySongs };
        files.Buts = Many<ButonChange>("SongTab", 2, files, (b, i) =>
        {
            b.ID = i;
            b.State1_Text = Localized("SongTabText" + i, b, i == 0 ? "EXAMPLES" : "MYSONGS");
            b.AktifSpriteColor = menu.ButColorAkt; b.PasifSpriteColor = menu.ButColorPas;
            b.AktifTextColor = Color.white; b.PasifTextColor = menu.ButColorPas_Text;
        });
        files.SongEkle = Obj("SongLoadButton", files, false);
        files.saveDialog = Add<PGSaveDialog>("SaveDialog", files, false);
        Localized("SaveCaption", files.saveDialog, "SONGNAME");
        files.saveDialog.inputText = TextInput("SongName", files.saveDialog);
        files.OrnekPresets.AddRange(exampleNames);
        files.OrnekPresetInfo.AddRange(exampleInfos);
        GameObject item = Prefab("SongItem");
        PGSongItem song = item.AddComponent<PGSongItem>();
        song.tmName = Label("SongItemName", item.transform);
        song.tmDate = Label("SongItemDate", item.transform);
        song.sprite = Add<tk2dSprite>("SongItemBack", item.transform);
        song.DelBut = Obj("SongItemDelete", item.transform, false);
        files.pfMySongItem = item;

        SongsManager songs = Add<SongsManager>("SongsManager");
        songs.Cont = Obj("ExampleButtons", songs).transform;
        songs.YuklePaylas = Obj("ExampleLoadShare", songs, false);
        GameObject button = Prefab("ExampleButton");
        SongsExamples example = button.AddComponent<SongsExamples>();
        example.Isim = Label("ExampleButtonName", button.transform);
        example.Buton = Add<tk2dSlicedSprite>("ExampleButtonBack", button.transform);
        example.DelBut = Obj("ExampleButtonDelete", button.transform, false);
        songs.SongBut = button;
    }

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
        db.Frets.Add(Add<PGChordDBFret>("LibraryNut", db));
        for (int s = 0; s < 6; s++)
        {
            PGChordDBString line = Add<PGChordDBString>("LibraryString" + s, db);
            for (int r = 0; r < 5; r++)
            {
                Transform place = Obj("LibraryString" + s + "Fret" + r, line).transform;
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
            PGChordDBFinger finger = Add<PGChordDBFinger>("LibraryFinger" + (f + 1), db);
            finger.tmFinderID = Label("LibraryFingerNumber" + (f + 1), finger, (f + 1).ToString());
            db.Fingers.Add(finger);
        }
        db.BarreGO = Obj("LibraryBarres", db, false);
        db.Barre1 = Barre("LibraryBarre1", db.BarreGO.transform);
        db.Barre2 = Barre("LibraryBarre2", db.BarreGO.transform);
        db.VariantArray = new GameObject[4];
        for (int v = 0; v < 4; v++)
        {
            db.VariantArray[v] = Obj("LibraryVariant" + (v + 1), db);
            Add<PGChordDBVarSelect>("LibraryVariantSelect" + (v + 1), db.VariantArray[v].transform).Var = v + 1;
        }
        string[] notes = { "C", "C{", "D", "D{", "E", "F", "F{", "G", "G{", "A", "A{", "B" };
        for (int n = 0; n < notes.Length; n++)
        {
            PGChordDBNoteSelect note = Add<PGChordDBNoteSelect>("LibraryNote" + n, db);
            note.Note = notes[n].Substring(0, 1);
            note.Acc = notes[n].Length > 1 ? "{" : "";
        }
        string[] types = { "M", "m", "7", "m7", "maj7" };
        for (int t = 0; t < types.Length; t++) Add<PGChordDBExtSelect>("LibraryType" + t, db).Ext = types[t];

        PGFretZealot board = Add<PGFretZealot>("PGFretZealot");
        board.intensity = 4;
        PGFretZealotUI ui = Add<PGFretZealotUI>("PGFretZealotUI");
        menu.FretZealotWindow = Obj("FretZealotWindow", ui, false);
        ui.tmConnectText = Label("FZConnectText", menu.FretZealotWindow.transform, "Connect");
        ui.tmStatus = Label("FZStatus", menu.FretZealotWindow.transform);
        ui.goLoading = Obj("FZLoading", menu.FretZealotWindow.transform, false);
        ui.Color_Connect = menu.ButColorAkt;
        ui.Color_Disconnect = menu.ButColorPas;
    }

    /// <summary>A window that Back (Escape) closes with the given action.</summary>
    static void Closes(GameObject window, UnityEngine.Events.UnityAction close)
    {
        PGWindow w = window.AddComponent<PGWindow>();
        w.CloseAction = new UnityEngine.Events.UnityEvent();
        w.CloseAction.AddListener(close);
    }

    static PGChordDBBarre Barre(string name, Transform parent)
    {
        PGChordDBBarre b = Add<PGChordDBBarre>(name, parent, false);
        b.trStart = Obj(name + "Start", b).transform;
        b.trEnd = Obj(name + "End", b).transform;
        b.sBody = Add<tk2dSlicedSprite>(name + "Body", b);
        b.tmBarreFinger = Label(name + "Finger", b);
        return b;
    }

    /// <summary>The server's parts (news, musician, tutorials), the info windows, the MIDI view, the small helpers.</summary>
    static void Windows()
    {
        PGNewsBox news = Add<PGNewsBox>("PGNewsBox");
        news.NewsWindow = Obj("NewsWindow", news, false);
        news.NewsBoxIcon = Obj("NewsIcon", news, false);
        news.tmTitle = Label("NewsTitle", news.NewsWindow.transform);
        news.sRenderer = Add<SpriteRenderer>("NewsImage", news.NewsWindow.transform);
        menu.spriteNewsBox = Add<SpriteRenderer>("NewsIconImage", news.NewsBoxIcon.transform);

        menu.OurApps = Window("OurAppsWindow", "OurAppsTitle", "");
        menu.MusWeLove = Window("MusiciansWindow", "MusiciansTitle", "");
        menu.MusLoveBut = Obj("MusiciansButton", menu.Menu.transform, false);
        menu.OurGamesBut = Obj("OurAppsButton", menu.Menu.transform);
        Localized("OurAppsCaption", menu.OurApps.transform, "OURAPPS");
        Localized("MusiciansCaption", menu.MusWeLove.transform, "MUSICIANS");
        engine.AboutWindows = Window("AboutWindow", "AboutTitle", "");
        Localized("AboutCaption", engine.AboutWindows.transform, "ABOUT");
        engine.spriteMusician = Add<SpriteRenderer>("MusicianPhoto", menu.MusWeLove.transform);
        engine.MusicianName = Label("MusicianName", menu.MusWeLove.transform);
        engine.MusicianDescription = Label("MusicianDescription", menu.MusWeLove.transform);
        engine.goNetConnection = Obj("OurAppsNoConnection", menu.OurApps.transform, false);
        engine.scrollTutorial = Add<tk2dUIScrollableArea>("TutorialScroll", menu.Menu.transform);
        engine.TutorialContent = Obj("TutorialContent", engine.scrollTutorial).transform;
        Localized("TutorialsCaption", engine.scrollTutorial, "TUTORIALS");
        GameObject tutorial = Prefab("TutorialItem");
        tutorial.AddComponent<TutorialItem>().tutName = Label("TutorialItemName", tutorial.transform);
        engine.pfTutorialItem = tutorial;
        Closes(menu.OurApps, menu.CloseOurApps);
        Closes(menu.MusWeLove, menu.CloseMusWeLove);
        Closes(engine.AboutWindows, () => engine.AboutWindows.SetActive(false));
        Closes(menu.FretZealotWindow, menu.CloseFretZealotWindow);
        Closes(news.NewsWindow, news.CloseNewsBox);

        PGTransformContainer dots = Add<PGTransformContainer>("PGTransformContainer");
        GameObject dot = Prefab("PageDot");
        dot.AddComponent<PGDot>().sprite = Add<tk2dSprite>("PageDotSprite", dot.transform);
        dots.pfItem = dot;
        dots.ContainerParent = dots.transform;
        PGNavIndicator nav = Add<PGNavIndicator>("PGNavIndicator");
        for (int i = 0; i < 3; i++) nav.NavItems.Add(Add<PGNavIndicatorItem>("NavDot" + i, nav));

        PGMidiJsonManager midi = Add<PGMidiJsonManager>("PGMidiJsonManager", null, false);
        midi.Container = Obj("MidiNotes", midi).transform;
        GameObject note = Prefab("MidiNote");
        PGMidiNoteBehaviour n = note.AddComponent<PGMidiNoteBehaviour>();
        n.sprite = Add<tk2dSprite>("MidiNoteSprite", note.transform);
        note.AddComponent<MeshRenderer>();
        midi.pfNote = note;
    }
}
