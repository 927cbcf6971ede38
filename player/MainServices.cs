/*
 * Adds the scene-wide managers in one pass: UI, tasks, time, windows, the no-internet and update
 * windows, the server client, analytics with per-platform app IDs and versions, config and
 * sharing. It then builds the message box manager with one inactive box, which has a title, a body
 * and three buttons. Window makes an inactive object that holds one label; it is used here and by
 * other build steps.
 */
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The singletons that the rest reads in Awake: tasks, time, server, analytics, language, windows, message box.</summary>
    static void Services()
    {
        Add<tk2dUIManager>("tk2dUIManager");
        Add<PGTaskManager>("PGTaskManager");
        Add<PGTimeManager>("PGTimeManager");
        Add<PGWindowManager>("PGWindowManager");
        // The window is built inactive before it is handed to the manager.
        Add<PGNoInternetConnection>("PGNoInternetConnection").window = Window("NoInternetWindow", "NoInternetText", "No internet connection");
        Add<PWS>("PWS");
        PolyAnalytics analytics = Add<PolyAnalytics>("PolyAnalytics");
        // Analytics gets a separate app ID and version for Android and for iOS.
        analytics.AppID_Android = "chordtrainer-android";
        analytics.AppID_IOS = "chordtrainer-ios";
        analytics.AppVer_Android = 1;
        analytics.AppVer_IOS = 1;
        Add<AppConfig>("AppConfig");
        Add<PGVersionController>("PGVersionController").window = Window("UpdateWindow", "UpdateText", "A new version is available");
        Add<PGShareManager>("PGShareManager");

        PGMessageBoxManager boxes = Add<PGMessageBoxManager>("PGMessageBoxManager");
        boxes.Overlay = Add<tk2dSprite>("MessageOverlay", boxes, false);
        // The overlay starts as black at alpha 0.
        boxes.Overlay.color = new Color(0, 0, 0, 0);
        PGMessageBox box = Add<PGMessageBox>("MessageBox", boxes, false);
        box.tmTitle = Label("MessageTitle", box);
        box.tmBody = Label("MessageBody", box);
        box.goOKButton = Obj("MessageOK", box);
        box.tmOKButton = Label("MessageOKText", box.goOKButton.transform);
        box.goCancelButton = Obj("MessageCancel", box);
        box.tmCancelButton = Label("MessageCancelText", box.goCancelButton.transform);
        box.goCloseButton = Obj("MessageClose", box);
        boxes.msgbox = box;
        Closes(box.gameObject, boxes.Button_Cancel);
    }

    /// <summary>An inactive window with one line of text.</summary>
    static GameObject Window(string name, string textName, string text)
    {
        // The window has no parent and is inactive from creation.
        GameObject w = Obj(name, null, false);
        Label(textName, w.transform, text);
        return w;
    }
}
