/*
 * Builds the news box, the our-apps, musicians and about windows, the tutorial list and the MIDI
 * note view from named objects made by the class's helpers. Each object is stored in a field of
 * the news, menu, engine or MIDI component that drives it. Windows reads menu, engine and
 * menu.FretZealotWindow, so those must be set before it runs. Each closable window then gets a
 * PGWindow whose close action calls its owner's close method.
 */
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The server's parts (news, musician, tutorials), the info windows, the MIDI view.</summary>
    static void Windows()
    {
        PGNewsBox news = Add<PGNewsBox>("PGNewsBox");
        news.NewsWindow = Obj("NewsWindow", news, false);
        news.NewsBoxIcon = Obj("NewsIcon", news, false);
        // The title and image hang under the news window, so NewsWindow must be assigned first;
        // the icon image goes to the menu's spriteNewsBox instead.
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
        // The name label is a child of the prefab itself, so the TutorialItem reference points
        // inside the prefab before it is stored in engine.pfTutorialItem.
        GameObject tutorial = Prefab("TutorialItem");
        tutorial.AddComponent<TutorialItem>().tutName = Label("TutorialItemName", tutorial.transform);
        engine.pfTutorialItem = tutorial;
        menu.Triads = Obj("TriadsInfo", menu, false);
        menu.Sevenths = Obj("SeventhsInfo", menu, false);
        menu.StrumsInfo = Obj("StrumsInfo", menu, false);
        Badge badge = Add<Badge>("AppBadge", menu.OurApps.transform);
        badge.AndrBadge = Obj("AppBadgeAndroid", badge, false);
        badge.iosBadge = Obj("AppBadgeIOS", badge);
        badge.GPlayBundleID = "com.example.guitarlessons";
        // Each window passed here must already exist, since Closes adds a component to it;
        // FretZealotWindow is read from the menu, not made here.
        Closes(menu.OurApps, menu.CloseOurApps);
        Closes(menu.MusWeLove, menu.CloseMusWeLove);
        Closes(engine.AboutWindows, engine.CloseAbout);
        Closes(menu.FretZealotWindow, menu.CloseFretZealotWindow);
        Closes(news.NewsWindow, news.CloseNewsBox);

        PGMidiJsonManager midi = Add<PGMidiJsonManager>("PGMidiJsonManager");
        midi.Container = Obj("MidiNotes", midi).transform;
        midi.speedSlider = Add<tk2dUIScrollbar>("MidiSpeedSlider", midi);
        // The slider reports by method name to the manager's own object, so Editor_SpeedOnChange
        // must stay the name of a method there.
        midi.speedSlider.SendMessageTarget = midi.gameObject;
        midi.speedSlider.SendMessageOnScrollMethodName = "Editor_SpeedOnChange";
        midi.tmSpeed = Label("MidiSpeed", midi);
        GameObject note = Prefab("MidiNote");
        PGMidiNoteBehaviour n = note.AddComponent<PGMidiNoteBehaviour>();
        n.sprite = Add<tk2dSprite>("MidiNoteSprite", note.transform);
        note.AddComponent<MeshRenderer>();
        midi.pfNote = note;
    }

    /// <summary>A window that Back (Escape) closes with the given action.</summary>
    static void Closes(GameObject window, UnityEngine.Events.UnityAction close)
    {
        // Each call adds another PGWindow, so calling twice on one window gives it two; the
        // UnityEvent is created here so the listener has an event to attach to.
        PGWindow w = window.AddComponent<PGWindow>();
        w.CloseAction = new UnityEngine.Events.UnityEvent();
        w.CloseAction.AddListener(close);
    }
}
