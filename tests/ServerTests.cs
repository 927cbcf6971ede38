/*
 * Runs the scene against the test server and checks what its answers set up: configuration links,
 * the musician and tutorials, the update and no-internet windows, the news box, analytics
 * requests, cloud saves and the gift timer. The UNITY_SERVER and UNITY_INTERNET environment
 * variables decide whether a server is reached. OpenURL calls are read back from Output, and a
 * second Start shows what survives in PlayerPrefs and DataPath. Garbled serves one local answer
 * that cannot be unpacked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game server's parts: configuration, news, analytics, cloud data and gift time; the info windows and links.</summary>
public class ServerTests : SceneTest
{
    [Fact]
    public void ServerConfiguration_StartFillsTheInfoLinksTheMusicianAndTheTutorialsRow()
    {
        Server();
        Start(2);

        // The info buttons exist only when the configuration came from the server; each opens its
        // page, and after ArpejToogle 1 the strums button opens the fingering page instead.
        Assert.True(GameObject.Find("TriadsInfo") && GameObject.Find("SeventhsInfo") && GameObject.Find("StrumsInfo"));
        Cmd("send AppConfig Button_Triads_OnClick");
        Cmd("send AppConfig Button_Seventh_OnClick");
        Cmd("send AppConfig Button_strums_OnClick");
        Cmd("send MenuManager ArpejToogle 1");
        Cmd("send AppConfig Button_strums_OnClick");
        foreach (string page in new[] { "triads", "seventh-chords", "strum-patterns", "pima-fingering" })
            Assert.Contains("OpenURL https://www.chordguide.example/" + page + "\n", Output);

        // The musician's photo is downloaded into DataPath, and its file name is stored under
        // musphoto for later starts.
        Assert.Equal("Lena Marsh", Engine.inst.MusicianName.text);
        Assert.StartsWith("Folk guitarist", Engine.inst.MusicianDescription.text);
        Assert.NotNull(Engine.inst.spriteMusician.sprite);
        Assert.True(File.Exists(Path.Combine(DataPath, "lena_marsh.png")));
        Assert.Equal("lena_marsh", PlayerPrefs.GetString("musphoto"));
        Assert.True(MenuManager.inst.MusLoveBut.activeSelf);

        // The tutorials row holds one item per server tutorial, in the server's order.
        Transform row = Engine.inst.TutorialContent;
        Assert.Equal(new[] { "Building a chord progression", "Strum and arpeggio patterns" },
            Enumerable.Range(0, row.childCount).Select(i => row.GetChild(i).GetComponent<TutorialItem>().tutName.text));
        Assert.False(GameObject.Find("UpdateWindow"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void ServerConfiguration_ARefreshWithANewerVersionOpensTheUpdateWindowReplacesTheTutorialsAndTheStoreButtonClosesIt()
    {
        Server();
        Start(2);
        // An app version of 0 makes the server's version newer, so the next refresh opens the
        // update window and rebuilds the tutorials row with the same two items.
        PolyAnalytics.inst.AppVer_Android = 0;
        Cmd("send Engine UpdateServerTime");
        Run(0.1f);

        Assert.True(GameObject.Find("UpdateWindow"));
        Assert.Equal(2, Engine.inst.TutorialContent.childCount);
        // OpenStore opens the store page, and 0.25 s later the window is gone.
        Cmd("send PGVersionController OpenStore");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.basicchords\n", Output);
        Run(0.25f);
        Assert.False(GameObject.Find("UpdateWindow"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void ServerConfiguration_WithoutAServerAppConfigKeepsItsValuesAndTheNextStartShowsTheCachedMusician()
    {
        Server();
        Start(2);
        // With UNITY_SERVER cleared the refresh fails, so AppConfig keeps the link it had and the
        // tutorials stay.
        Environment.SetEnvironmentVariable("UNITY_SERVER", null);
        Cmd("send Engine UpdateServerTime");
        Run(0.1f);
        Assert.Equal("https://www.chordguide.example/triads", AppConfig.inst.triads_url);
        Assert.Equal(2, Engine.inst.TutorialContent.childCount);
        Assert.Empty(World.Errors);
        // A restart without the server shows the musician from PlayerPrefs with the saved photo,
        // but no info links, no news icon and no tutorials.
        Start(2);

        Assert.Equal("Lena Marsh", Engine.inst.MusicianName.text);
        Assert.NotNull(Engine.inst.spriteMusician.sprite);
        Assert.False(Engine.inst.NetConnected);
        Assert.False(GameObject.Find("TriadsInfo") || GameObject.Find("NewsIcon"));
        Assert.Equal(0, Engine.inst.TutorialContent.childCount);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void ServerConfiguration_OfflineOpensTheNoInternetWindowAndSendsNothing()
    {
        Server();
        // With UNITY_INTERNET set to none the app sees no connection; the finally block clears it
        // so later tests run online.
        Environment.SetEnvironmentVariable("UNITY_INTERNET", "none");
        try
        {
            Start(1);
            bool saved = false;
            PolyAnalytics.inst.RecordEvent("SongSaved", "x");
            PWS.inst.CloudSave("fb1", "x", () => saved = true);
            Run(0.1f);
            Cmd("send MenuManager OpenOurApps");

            // Offline, both no-connection windows open, the configuration links stay empty, no
            // analytics request is written, and the cloud save callback never runs.
            Assert.True(GameObject.Find("NoInternetWindow") && GameObject.Find("OurAppsNoConnection"));
            Assert.Empty(AppConfig.inst.triads_url);
            Assert.DoesNotContain("pga/", Output);
            Assert.False(saved);
            Assert.Empty(World.Errors);
        }
        finally { Environment.SetEnvironmentVariable("UNITY_INTERNET", null); }
    }

    [Fact]
    public void NewsBox_ANewerNewsLightsTheIconAndItsG3dLinkOpensTheFretZealotWindow()
    {
        Server();
        Start(2);

        // The server's news is newer than any seen, so the icon shows with its title and an image
        // saved as news_1.png.
        Assert.True(GameObject.Find("NewsIcon"));
        Assert.Equal("Light up your chords on the fretboard", PGNewsBox.inst.tmTitle.text);
        Assert.NotNull(PGNewsBox.inst.sRenderer.sprite);
        Assert.True(File.Exists(Path.Combine(DataPath, "news_1.png")));
        Cmd("send PGNewsBox OpenNewsBox");
        Assert.True(GameObject.Find("NewsWindow"));
        // Clicking this item opens an in-app window rather than a URL, closes the news window and
        // the icon, and records news ID 1 as seen.
        Cmd("send PGNewsBox NewsItem_OnClick");

        Assert.True(GameObject.Find("FretZealotWindow"));
        Assert.False(GameObject.Find("NewsWindow") || GameObject.Find("NewsIcon"));
        Assert.Equal(1, PlayerPrefs.GetInt("LastNewsID"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void NewsBox_ClosedNewsStaysDarkOnTheNextStartAndAWebLinkOpensItsPage()
    {
        Server();
        Start(2);
        // Closing the news also records its ID and image, so the next start finds nothing newer
        // and shows no icon.
        Cmd("send PGNewsBox CloseNewsBox");
        Assert.Equal(1, PlayerPrefs.GetInt("LastNewsID"));
        Assert.Equal("news_1", PlayerPrefs.GetString("LastNewsImage"));
        Start(2);
        Assert.False(GameObject.Find("NewsIcon"));

        // An item with a plain web link opens it through OpenURL, opens no window, and stores its
        // ID 2.
        PGNewsBox.inst.LastNews = new NewsBoxItem { NewsID = 2, Link_Android = "https://www.fretboard.example/", Image_Android = "news_2" };
        Cmd("send PGNewsBox NewsItem_OnClick");
        Assert.Contains("OpenURL https://www.fretboard.example/\n", Output);
        Assert.False(GameObject.Find("FretZealotWindow"));
        Assert.Equal(2, PlayerPrefs.GetInt("LastNewsID"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Analytics_StartCountsTheLaunchPingsEveryMinuteAndEventsAndScoresReachTheServer()
    {
        Server();
        Start(1);
        // Request prefix for one analytics type: {0} takes the letter, and the doubled braces are
        // literal braces for string.Format.
        string app = "pga/{0} {{\"_appid\":\"chordtrainer-android\",\"_did\":\"" + PolyAnalytics.inst.dID + "\",";
        PolyAnalytics.inst.RecordEvent("SongSaved", "My song");
        PolyAnalytics.inst.RecordGamePlayed(7);
        // Within 60 s of scene time the ping goes out twice, numbered sessions 1 and 2.
        Run(60);

        // The launch count is kept under PGA_AppLaunch and sent with the r request.
        Assert.Equal(1, PlayerPrefs.GetInt("PGA_AppLaunch"));
        Assert.Contains(string.Format(app, "r") + "\"_app_launch\":\"1\"", Output);
        Assert.Contains(string.Format(app, "e") + "\"EventName\":\"SongSaved\",\"EventValue\":\"My song\"", Output);
        Assert.Matches("pga/p .*\"_sessionID\":\"1\"}", Output);
        Assert.Matches("pga/p .*\"_sessionID\":\"2\"}", Output);
        Assert.Contains(string.Format(app, "s") + "\"score\":\"7\",\"platform\":\"Android\"}", Output);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Analytics_TheSecondLaunchCountsTwoWithTheSameDeviceAndAsksForARating()
    {
        Server();
        Start(6);
        string did = PolyAnalytics.inst.dID;
        Assert.False(GameObject.Find("RateWindow"));
        // The second launch sends the same device ID with launch count 2 and opens the rate
        // window, which the first launch did not.
        Start(6);

        Assert.Contains("\"_did\":\"" + did + "\",\"_app_launch\":\"2\"", Output);
        Assert.True(GameObject.Find("RateWindow"));
    }

    [Fact]
    public void CloudData_SaveThenLoadGivesTheDataBackAndControlTellsWhoSaved()
    {
        Server();
        Start(1);
        bool saved = false;
        PWSResponse loaded = null, mine = null, other = null;
        // The save is given a frame to finish before the load and control requests go out, so they
        // see the stored data.
        PWS.inst.CloudSave("fb42", "{\"KilY\":3}", () => saved = true);
        Run(0.1f);
        PWS.inst.CloudLoad("fb42", r => loaded = r);
        PWS.inst.CloudControl("fb42", r => mine = r);
        PWS.inst.CloudControl("fb7", r => other = r);
        Run(0.1f);

        Assert.True(saved);
        Assert.Equal("{\"KilY\":3}", loaded.data["Data"]);
        // CloudControl reports exists 1 for the ID that saved and 0 for any other.
        Assert.Equal("1", mine.data["exists"]);
        Assert.Equal("0", other.data["exists"]);
        Assert.Empty(World.Errors);

        // A save that does not reach the server is not reported as saved; data that does not unpack ends as an error.
        saved = false;
        // Without a server the save callback is never called.
        Environment.SetEnvironmentVariable("UNITY_SERVER", null);
        PWS.inst.CloudSave("fb42", "{}", () => saved = true);
        Run(0.1f);
        Assert.False(saved);
        // Disposing the listener after the load stops it; the answer that cannot be unpacked ends
        // up in ErrorMsg, not in World.Errors.
        using (Garbled())
        {
            PWS.inst.CloudLoad("fb42", r => loaded = r);
            Run(0.1f);
        }
        Assert.NotEmpty(loaded.ErrorMsg);
        Assert.Empty(World.Errors);
    }

    /// <summary>A server on this machine that answers with data that does not unpack.</summary>
    static System.Net.HttpListener Garbled()
    {
        // A free port keeps this listener clear of the test server.
        string url = "http://127.0.0.1:" + FreePort();
        System.Net.HttpListener l = new System.Net.HttpListener();
        l.Prefixes.Add(url + "/");
        l.Start();
        // BeginGetContext is called only once, so only the first request is answered.
        l.BeginGetContext(r =>
        {
            System.Net.HttpListenerContext c = l.EndGetContext(r);
            c.Response.OutputStream.Write(System.Text.Encoding.UTF8.GetBytes("{\"success\":{\"data\":\"%\"}}"));
            c.Response.Close();
        }, null);
        // Pointing UNITY_SERVER here sends the next request to this listener.
        Environment.SetEnvironmentVariable("UNITY_SERVER", url);
        return l;
    }

    [Fact]
    public void GiftTime_TheServerTimesSetTheTimeManagerWhoseWaitCountsDownToZeroAndAGiftReceivedStartsItAgain()
    {
        Server();
        Start(1);
        // Passes the server's stime and gtime, read as 64-bit integers, to the time manager.
        Action<PWSResponse> set = r => PGTimeManager.inst.UpdateServerTime(Convert.ToInt64(r.data["stime"]), Convert.ToInt64(r.data["gtime"]));
        PWS.inst.GiftTime(PolyAnalytics.inst.dID, set, null);
        Run(0.1f);
        // The wait starts at 1800 s and follows scene time: ten seconds of Run leave 1790.
        Assert.Equal(1800, PGTimeManager.inst.KalanSure().TotalSeconds);
        Run(10);
        Assert.Equal(1790, PGTimeManager.inst.KalanSure().TotalSeconds);
        // UpdateGiftTime(60) shortens the wait so that 61 s later it is zero, not negative.
        PGTimeManager.inst.UpdateGiftTime(60);
        Run(61);
        Assert.Equal(TimeSpan.Zero, PGTimeManager.inst.KalanSure());

        // The server's clock is real: a second later, only a gift received starts a full wait again.
        System.Threading.Thread.Sleep(1000);
        // GiftReceived resets the gift time on the server, so the next GiftTime answer brings back
        // the full 1800 s.
        PWS.inst.GiftReceived(PolyAnalytics.inst.dID);
        Run(0.1f);
        PWS.inst.GiftTime(PolyAnalytics.inst.dID, set, null);
        Run(0.1f);
        Assert.Equal(1800, PGTimeManager.inst.KalanSure().TotalSeconds);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void HttpGet_ReadsTheAnswerAndAnUnknownPathOrNoServerEndsInTheError()
    {
        Server();
        Start(1);
        PWSResponse got = null;
        PWSError missing = null;
        string raw = null, offline = null;
        // Three requests go out in one frame: one with a parsed answer, one to an unknown path
        // whose error callback fires, and one for a raw body.
        PWS.inst.HttpGet(PWS.PWSServerUrl + "/bc/stime", r => got = r, null);
        PWS.inst.HttpGet(PWS.PWSServerUrl + "/bc/none", null, e => missing = e);
        PWS.inst.HttpGetRAW(PWS.PWSServerUrl + "/bc/msgbox", s => raw = s, null);
        Run(0.1f);
        Environment.SetEnvironmentVariable("UNITY_SERVER", null);
        PWS.inst.HttpGetRAW(PWS.PWSServerUrl + "/bc/msgbox", null, e => offline = e);
        Run(0.1f);

        // The parsed data nests the musicians entry as a dictionary.
        Assert.Equal("Lena Marsh", ((Dictionary<string, object>)got.data["musicians"])["MusicianName"]);
        // The error text begins with the status code, and the error keeps the requested URL.
        Assert.StartsWith("404", missing.error);
        Assert.Equal(PWS.PWSServerUrl + "/bc/none", missing.url);
        // HttpGetRAW hands back the body unparsed.
        Assert.StartsWith("{\"success\":{\"data\":", raw);
        Assert.False(string.IsNullOrEmpty(offline));
    }

    [Fact]
    public void InfoWindows_OpenAndCloseAndTheirLinksOpenTheirPages()
    {
        Server();
        Start(2);
        Cmd("send MenuManager OpenMenu");
        Cmd("send TutorialItem(Clone)#1 OpenUrl");
        Cmd("send Engine OpenAbout");
        Assert.True(GameObject.Find("AboutWindow"));
        // Escape closes the About window and returns to the menu.
        Cmd("key Escape");
        Assert.True(GameObject.Find("Menu") && !GameObject.Find("AboutWindow"));
        Cmd("send MenuManager OpenOurApps");
        // Only the Android badge shows, and the no-connection notice stays hidden.
        Assert.True(GameObject.Find("OurAppsWindow") && GameObject.Find("AppBadgeAndroid"));
        Assert.False(GameObject.Find("AboutWindow") || GameObject.Find("Menu") || GameObject.Find("OurAppsNoConnection") || GameObject.Find("AppBadgeIOS"));
        Cmd("send AppBadge Download_OnClick");
        Cmd("send MenuManager CloseOurApps");
        Cmd("send MenuManager OpenMusWeLove");
        Assert.True(GameObject.Find("MusiciansWindow"));
        Cmd("send Engine OpenMusicianUrl");
        Cmd("send MenuManager CloseMusWeLove");
        Assert.True(GameObject.Find("Menu") && !GameObject.Find("OurAppsWindow") && !GameObject.Find("MusiciansWindow"));
        Cmd("send MenuManager OpenFretZealotWindow");
        Assert.True(GameObject.Find("FretZealotWindow"));
        Cmd("send MenuManager CloseFretZealotWindow");
        Assert.False(GameObject.Find("FretZealotWindow"));
        Cmd("send MenuManager VotePG");
        Cmd("send Engine OpenFBPage");
        Cmd("send Engine OpenYoutube");

        string[] pages = { "https://www.youtube.example/watch?v=tutorial0002", "https://play.google.com/store/apps/details?id=com.example.guitarlessons",
            "https://www.youtube.example/watch?v=lenamarsh01", "http://smarturl.it/BasicGuitar3DVote", "fb://page/FB_PAGE_ID",
            "https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID?sub_confirmation=1" };
        // The OpenURL lines must match the list in order; Substring(8) drops the seven letters of
        // OpenURL and the space after them.
        Assert.Equal(pages, Output.Split('\n').Where(l => l.StartsWith("OpenURL ")).Select(l => l.Substring(8)));
        Assert.Empty(World.Errors);
    }
}
