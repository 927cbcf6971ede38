// The example: a caller's part for the calls and parts that nothing in the program uses (server client, clock, analytics, PGUtils, platform variables, screen helpers).
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

/// <summary>Starts the player's scenes, calls each part on values of its own, runs frames until the answers come back and prints them.</summary>
public static class Example
{
    /// <summary>
    /// Main works through its sections in order, and they share the started scenes and the PWS,
    /// PGTimeManager and PolyAnalytics instances. Each section sets its own values and makes its
    /// calls, then steps or runs World frames so that callbacks and per-frame updates happen before
    /// it prints; it returns 0 once the last line is printed.
    /// </summary>
    public static int Main()
    {
        Program.Start();
        // Two seconds of frames run after Start, before any section reads the inst singletons.
        World.Run(2);

        // Both ids are fb followed by PGUtils.GetRandomNumber(6), but only saved is ever written,
        // so CloudControl is asked about one id that was stored and one that was not.
        string saved = "fb" + PGUtils.GetRandomNumber(6), never = "fb" + PGUtils.GetRandomNumber(6);
        PWSResponse loaded = null, mine = null, other = null;
        bool stored = false;
        // The save is waited for on its own before the load and the controls are sent, so they ask
        // after the save has been answered.
        PWS.inst.CloudSave(saved, "{\"KilY\":3}", () => stored = true);
        Until(() => stored);
        // The three requests go out together, and the single Until below waits until all three
        // callbacks have set their variables.
        PWS.inst.CloudLoad(saved, r => loaded = r);
        PWS.inst.CloudControl(saved, r => mine = r);
        PWS.inst.CloudControl(never, r => other = r);
        Until(() => loaded != null && mine != null && other != null);
        Console.WriteLine("CloudLoad {0}: {1}", saved, Answer(loaded, "Data"));
        Console.WriteLine("CloudControl {0}: exists {1}; {2}: exists {3}", saved, Answer(mine, "exists"), never, Answer(other, "exists"));

        // clock is taken once here, and GiftTime reads the same PGTimeManager.inst, so all the
        // printouts in this section come from one clock.
        PGTimeManager clock = PGTimeManager.inst;
        string gift = GiftTime();
        // Ten seconds of frames pass between the GiftTime answer and the next KalanSure read, so
        // the two printed values can be compared.
        World.Run(10);
        Console.WriteLine("GiftTime: {0}; 10 s later KalanSure {1}", gift, clock.KalanSure());
        clock.UpdateGiftTime(60);
        Console.WriteLine("UpdateGiftTime(60): KalanSure {0}", clock.KalanSure());
        // GiftReceived takes no callback, so nothing here waits for its answer; one frame is
        // stepped before GiftTime sends its own request and waits for that.
        PWS.inst.GiftReceived(PolyAnalytics.inst.dID);
        World.Step();
        Console.WriteLine("GiftReceived, then GiftTime: {0}", GiftTime());

        // Each variable stays null until its request is answered, and every callback path sets a
        // non-null text, so the Until below can tell when all three are done.
        string musicians = null;
        PWSError missing = null;
        string raw = null;
        // A success answer without data still sets musicians, to an error text with ErrorMsg;
        // otherwise the musicians entry of the data is serialized back to JSON text.
        PWS.inst.HttpGet(PWS.PWSServerUrl + "/bc/stime", r => musicians = r.data == null ? "error " + r.ErrorMsg : PGMiniJSON.Json.Serialize(r.data["musicians"]), e => musicians = "error " + e.error);
        // No success callback is passed, so only the error callback can set missing.
        PWS.inst.HttpGet(PWS.PWSServerUrl + "/bc/none", null, e => missing = e);
        // The HttpGetRAW callbacks receive plain text rather than a response object, and the
        // failure text is marked with an error prefix.
        PWS.inst.HttpGetRAW(PWS.PWSServerUrl + "/bc/msgbox", t => raw = t, t => raw = "error " + t);
        Until(() => musicians != null && missing != null && raw != null);
        Console.WriteLine("HttpGet /bc/stime: musicians {0}", musicians);
        Console.WriteLine("HttpGet /bc/none: error {0} for {1}", missing.error, missing.url);
        Console.WriteLine("HttpGetRAW /bc/msgbox: {0}", raw);

        // Neither call takes a callback, so only one frame is stepped and the printed line reports
        // just the device id.
        PolyAnalytics.inst.RecordEvent("ExampleEvent", "C G Am F");
        PolyAnalytics.inst.RecordGamePlayed(7);
        World.Step();
        Console.WriteLine("RecordEvent ExampleEvent and RecordGamePlayed(7) posted for device {0}; the server stand-in prints them (pga/e, pga/s)", PolyAnalytics.inst.dID);

        // secret is passed back through EnDecrypt and both results are printed, so the line shows
        // whether the same call reverses itself.
        string packed = PGUtils.Pack("{\"chord\":\"Am\"}"), secret = PGUtils.EnDecrypt("C G AM F");
        Console.WriteLine("Pack: {0}; UnPack: {1}", packed, PGUtils.UnPack(packed));
        Console.WriteLine("EnDecrypt: {0}; and back: {1}", secret, PGUtils.EnDecrypt(secret));
        Console.WriteLine("GetRandomAllAlphaNumerics: {0}; GetRandomHexNumber(6): {1}; ToSemiColonString: {2}",
            PGUtils.GetRandomAllAlphaNumerics(), PGUtils.GetRandomHexNumber(6), new[] { "C", "G", "Am", "F" }.ToSemiColonString());

        // StoreURL gets two values: one for Android with edition Free, and one for iOS with
        // edition All.
        UniPlatformVariables vars = Scenes.Add<UniPlatformVariables>("UniPlatformVariables");
        vars.Keys.Add(new UPVariableItem { VariableName = "StoreURL", VarItems = {
            new UPVariableBase { Platform = eUniPlatform.Android, Edition = eUniEdition.Free, Value = "https://store.example/android/chordtrainer" },
            new UPVariableBase { Platform = eUniPlatform.iOS, Edition = eUniEdition.All, Value = "https://store.example/ios/chordtrainer" } } });
        // SetPlatform picks what the one-argument GetValue reads; the second call names iOS and
        // Free itself, and only an entry with edition All exists for iOS.
        vars.SetPlatform(eUniPlatform.Android, eUniEdition.Free);
        Console.WriteLine("GetValue StoreURL: Android {0}; iOS {1}", vars.GetValue("StoreURL"), vars.GetValue("StoreURL", eUniPlatform.iOS, eUniEdition.Free));
        // The value is printed between quotes so that an empty result stays visible.
        Console.WriteLine("GetValue of an unknown key: \"{0}\"", vars.GetValue<string>("StoreLink"));

        // Scenes.Prefab keeps the dot outside the scene, and its PGDot gets a tk2dSprite child;
        // this object becomes the container's pfItem.
        GameObject dot = Scenes.Prefab("PageDot");
        dot.AddComponent<PGDot>().sprite = Scenes.Add<tk2dSprite>("PageDotSprite", dot.transform);
        PGTransformContainer dots = Scenes.Add<PGTransformContainer>("PGTransformContainer");
        dots.pfItem = dot;
        dots.ContainerParent = dots.transform;
        dots.Color_DotNormal = new Color32(128, 128, 128, 255);
        dots.Color_DotActive = new Color32(255, 195, 68, 255);
        // Container[1] is the dot the line below labels dot 2. Color is a struct, so flash keeps
        // the colour as it is right after Activate, while the later read comes after 1.1 s of
        // frames.
        dots.SetContainerSize(4);
        dots.Activate(2);
        Color flash = dots.Container[1].sprite.color;
        World.Run(1.1f);
        Console.WriteLine("SetContainerSize(4): dots at x {0}; Activate(2): dot 2 {1}, 1 s later {2}",
            dots.Container.Select(d => d.transform.localPosition.x).ToList().ToCommaString(), flash, dots.Container[1].sprite.color);

        PGNavIndicator nav = Scenes.Add<PGNavIndicator>("PGNavIndicator");
        // Many makes NavDot0 to NavDot2 under nav and calls the init for each one after adding it,
        // which gives every item a TextMeshPro as tmDot.
        nav.NavItems.AddRange(Scenes.Many<PGNavIndicatorItem>("NavDot", 3, nav, (d, i) => d.tmDot = d.gameObject.AddComponent<TextMeshPro>()));
        tk2dUIScrollableArea pages = Scenes.Add<tk2dUIScrollableArea>("Pages");
        // The content container is a child of pages and is moved to x -13 before ScrollOnChange
        // and the 0.6 s of frames.
        pages.contentContainer = Scenes.Obj("PagesContent", pages);
        pages.contentContainer.transform.localPosition = new Vector3(-13, 0, 0);
        nav.ScrollOnChange(pages);
        World.Run(0.6f);
        Console.WriteLine("ScrollOnChange at x -13: nav dots {0}", string.Join(", ", nav.NavItems.Select(d => d.tmDot.color)));

        PGScrollSnap snap = Scenes.Add<PGScrollSnap>("PageSnap");
        ContentSnap list = Scenes.Add<ContentSnap>("ListSnap");
        // The chained assignment gives both snapping scripts the same scrollable area.
        snap.scroll = list.sa = pages;
        snap.transform.localPosition = new Vector3(14, 0, 0);
        list.transform.localPosition = new Vector3(0, 1.3f, 0);
        // The swipe flag stays true for one frame and then goes false, so both scripts see a swipe
        // begin and end before the two seconds of frames run.
        pages.isSwipeScrollingInProgress = true;
        World.Step();
        pages.isSwipeScrollingInProgress = false;
        World.Run(2);
        Console.WriteLine("Swipe ended: PGScrollSnap (14, 0, 0) -> {0}, ContentSnap (0, 1.3, 0) -> {1}", snap.transform.localPosition, list.transform.localPosition);

        // Left and Right have no parent, so their local positions are also world positions.
        Transform left = Scenes.Obj("Left").transform, right = Scenes.Obj("Right").transform;
        left.localPosition = new Vector3(2, 1, 0);
        right.localPosition = new Vector3(6, 5, 0);
        PGTransformAnchor anchor = Scenes.Add<PGTransformAnchor>("Anchored");
        anchor.Transform1 = left;
        anchor.Transform2 = right;
        anchor.Anchor = ePGAnchorType.XAndY;
        World.Step();
        Console.WriteLine("PGTransformAnchor between {0} and {1}: {2}", left.localPosition, right.localPosition, anchor.transform.localPosition);

        bool ran = false;
        PGPlatformAction action = Scenes.Add<PGPlatformAction>("PlatformAction");
        action.Action_Android = new UnityEvent();
        action.Action_Android.AddListener(() => ran = true);
        GameObject mac = Scenes.Obj("MacBadge"), android = Scenes.Obj("AndroidBadge");
        // toggle and off are made inactive, so their platforms and objects are in place before
        // SetActive(true) lets them wake.
        PGPlatformToggle toggle = Scenes.Add<PGPlatformToggle>("PlatformToggle", null, false);
        toggle.Platform1 = RuntimePlatform.OSXEditor;
        toggle.m_GameObject1 = mac;
        toggle.Platform2 = RuntimePlatform.Android;
        toggle.m_GameObject2 = android;
        PGPlatformDisableGO off = Scenes.Add<PGPlatformDisableGO>("AndroidOnlyOff", null, false);
        off.Platform = RuntimePlatform.Android;
        toggle.gameObject.SetActive(true);
        off.gameObject.SetActive(true);
        World.Step();
        // What this line shows depends on the platform the process reports through
        // Application.platform.
        Console.WriteLine("On {0}: PGPlatformAction ran {1}; PGPlatformToggle shows Mac {2}, Android {3}; PGPlatformDisableGO leaves its object active {4}",
            Application.platform, ran, mac.activeSelf, android.activeSelf, off.gameObject.activeSelf);
        return 0;
    }

    /// <summary>Asks the server for the device's gift time, sets the clock from it and tells what the clock then says.</summary>
    static string GiftTime()
    {
        PGTimeManager clock = PGTimeManager.inst;
        string gift = null;
        PWS.inst.GiftTime(PolyAnalytics.inst.dID, r =>
        {
            // Convert.ToInt64 accepts stime and gtime whatever numeric type the parsed JSON gave
            // them.
            clock.UpdateServerTime(Convert.ToInt64(r.data["stime"]), Convert.ToInt64(r.data["gtime"]));
            gift = "server time " + clock.CurrentServerTime + ", gift at " + clock.giftTime + ", KalanSure " + clock.KalanSure();
        }, () => gift = "no answer from the server");
        Until(() => gift != null);
        return gift;
    }

    /// <summary>Frames until the answer has come, five seconds of them at most.</summary>
    static void Until(Func<bool> answered)
    {
        // answered is checked before each step, so an answer that has already arrived costs no
        // frame; after 300 steps the caller goes on, and any variable that was not answered is
        // still null.
        for (int i = 0; i < 300 && !answered(); i++) World.Step();
    }

    static string Answer(PWSResponse r, string key)
    {
        // There are three cases in order: no response at all, a response without data (printed
        // with its ErrorMsg), or the value under key as text.
        return r == null ? "no answer" : r.data == null ? "error " + r.ErrorMsg : r.data[key].ToString();
    }
}
