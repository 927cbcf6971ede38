/*
 * Drives the scene with Cmd and Run to test the LED board: connecting and disconnecting, the LEDs
 * lit for a tapped chord on either hand, and the scan's end states when no device is found or
 * Bluetooth or Location is off. It also tests the photo share. The FZ_* and
 * ANDROID_DISK_PERMISSION environment variables pick the device and permission behaviour a test
 * sees. Dispose clears them all, so each test starts from the defaults.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class BoardTests : SceneTest
{
    /// <summary>
    /// Searches World.AllObjects by name, so it can still reach objects that are inactive, such as
    /// FZLoading once the scan has ended.
    /// </summary>
    static GameObject Find(string name) { return World.AllObjects.First(g => g.name == name); }
    static string Text(string name) { return Find(name).GetComponent<TextMeshPro>().text; }

    /// <summary>
    /// Clicks the connect button, then runs twelve seconds so the scan can reach its end state.
    /// </summary>
    void Connect()
    {
        Cmd("send PGFretZealotUI btnConnect_OnClick");
        Run(12);
    }

    public override void Dispose()
    {
        // Setting each variable to null removes it; otherwise a setting left by one test would
        // change the next test's scan or share.
        foreach (string name in new[] { "FZ_DEVICES", "FZ_BLUETOOTH", "FZ_LOCATION", "ANDROID_DISK_PERMISSION" })
            Environment.SetEnvironmentVariable(name, null);
        base.Dispose();
    }

    [Fact]
    public void FretZealotBoard_ConnectLightsTheTappedChordAndDisconnects()
    {
        Server();
        Start(8);
        Cmd("send TimelineChord(Clone)#1 TkBas"); Run(1);
        // Before any connection a tapped chord sends nothing to the board, so LastFlush is still
        // null.
        Assert.Null(FretZealotBoard.LastFlush);

        Cmd("send PGFretZealotUI btnConnect_OnClick");
        // The scanning state shows as soon as the button is clicked, before any time has run.
        Assert.Equal("Scanning...", Text("FZStatus"));
        Assert.True(Find("FZLoading").activeSelf);
        Run(12);
        Assert.Equal("Connected", Text("FZStatus"));
        Assert.Equal("Disconnect", Text("FZConnectText"));
        Assert.False(Find("FZLoading").activeSelf);
        Assert.Equal("00:11:22:33:44:55", FretZealotBoard.Connected);

        // G: 3,2,0,0,3,3 with fingers 2,1,3,4, turned for the right hand; string 0 always at intensity 2
        Cmd("send TimelineChord(Clone)#1 TkBas"); Run(1);
        // Each entry reads string:fret=R,G,B@intensity. For example, the open strings 2 and 3 show
        // 12,15,15 at fret 0, and only string 0 carries @2.
        Assert.Equal("FretZealot flush 0:3=12,0,15@2 1:3=0,15,15@4 2:0=12,15,15@4 3:0=12,15,15@4 4:2=0,0,15@4 5:3=0,15,0@4", FretZealotBoard.LastFlush);
        // The same flush line is also printed to Output.
        Assert.Contains(FretZealotBoard.LastFlush, Output);

        // Clicking the same button while connected disconnects, and two seconds is enough for it
        // to finish.
        Cmd("send PGFretZealotUI btnConnect_OnClick"); Run(2);
        Assert.Equal("Disconnected", Text("FZStatus"));
        Assert.Equal("Connect", Text("FZConnectText"));
        Assert.Null(FretZealotBoard.Connected);
        // Disconnecting also clears every lit LED.
        Assert.Empty(FretZealotBoard.Leds);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void FretZealotBoard_ShowChordColoursFingersOpenAndMutedStringsAndTurnsForTheLeftHand()
    {
        Start(8);
        Connect();
        PGFretZealot fz = PGFretZealot.inst;
        // Builds the expected LED tuple for a finger number: that finger's colour at intensity 4.
        Func<int, (int, int, int, int)> finger = f => (fz.GetFingerColor(f).R, fz.GetFingerColor(f).G, fz.GetFingerColor(f).B, 4);
        var open = (12, 15, 15, 4);

        // C: x,3,2,0,1,0 with fingers 3,2,1; right hand: string 0 is the high string
        Cmd("send TimelineChord(Clone)#0 TkBas"); Run(1);
        var leds = FretZealotBoard.Leds;
        Assert.Equal((12, 15, 15, 2), leds[(0, 0)]);
        Assert.Equal(finger(1), leds[(1, 1)]);
        Assert.Equal(open, leds[(2, 0)]);
        Assert.Equal(finger(2), leds[(3, 2)]);
        Assert.Equal(finger(3), leds[(4, 3)]);
        // A muted string lights every one of its 16 frets in (4,0,0,4).
        Assert.All(Enumerable.Range(0, 16), f => Assert.Equal((4, 0, 0, 4), leds[(5, f)]));

        // the hand setting; the menu that closing the settings opens keeps the board as it was
        Cmd("send Settings OpenSettings");
        Cmd("send Toggle0 ToogleYap");
        Cmd("send Settings CloseSettings");
        // Closing the settings opened the menu, so this tap still uses the right-hand layout.
        Cmd("send TimelineChord(Clone)#0 TkBas"); Run(1);
        Assert.Equal(finger(1), leds[(1, 1)]);
        Cmd("send MenuManager CloseMenu");
        // After CloseMenu the layout is mirrored, and string s becomes 5 - s. For example, finger
        // 1 moves from (1,1) to (4,1) and the muted string from 5 to 0. The open high string moves
        // to (5,0) at intensity 4, not 2.
        Cmd("send TimelineChord(Clone)#0 TkBas"); Run(1);
        Assert.All(Enumerable.Range(0, 16), f => Assert.Equal((4, 0, 0, 4), leds[(0, f)]));
        Assert.Equal(finger(3), leds[(1, 3)]);
        Assert.Equal(finger(2), leds[(2, 2)]);
        Assert.Equal(open, leds[(3, 0)]);
        Assert.Equal(finger(1), leds[(4, 1)]);
        Assert.Equal(open, leds[(5, 0)]);
    }

    [Fact]
    public void FretZealotBoard_WithNoDeviceTheScanEndsInNoDeviceFound()
    {
        // With this FZ_DEVICES value, the twelve-second scan finds nothing to connect to.
        Environment.SetEnvironmentVariable("FZ_DEVICES", "");
        Start(8);
        Connect();
        Assert.Equal("No device found...", Text("FZStatus"));
        Assert.Equal("Connect", Text("FZConnectText"));
        Assert.False(Find("FZLoading").activeSelf);
        Assert.False(PGFretZealot.inst.isConnected);
        Assert.Null(FretZealotBoard.Connected);
    }

    [Fact]
    public void FretZealotBoard_BluetoothOrLocationOffAsksTheUserAndDoesNotScan()
    {
        Environment.SetEnvironmentVariable("FZ_BLUETOOTH", "off");
        Start(8);
        // With Bluetooth off, the message shows straight away, without running any time.
        Cmd("send PGFretZealotUI btnConnect_OnClick");
        Assert.Equal("Please turn on Bluetooth on your device!", Text("MessageBody"));

        Environment.SetEnvironmentVariable("FZ_BLUETOOTH", null);
        Environment.SetEnvironmentVariable("FZ_LOCATION", "off");
        // With Location off, the scan never starts even after Connect's twelve-second run, so the
        // device list stays empty.
        Connect();
        Assert.Equal("Please turn on Location on your device!", Text("MessageBody"));
        Assert.NotEqual("Scanning...", Text("FZStatus"));
        Assert.Empty(PGFretZealot.inst.DeviceList);
        Assert.Null(FretZealotBoard.Connected);
    }

    [Fact]
    public void SharePhoto_PhotoCekWritesAPngAndSharesItWithTheChordName()
    {
        Server();
        Start(8);
        Cmd("send TimelineChord(Clone)#1 TkBas"); Run(1);
        // While the photo is being taken, the photo button is hidden and the badge is shown;
        // Run(3) lets the capture finish.
        Cmd("send MenuManager PhotoCek");
        Assert.False(Find("MenuManager.PhotoBut").activeSelf);
        Assert.True(Find("PhotoBadge").activeSelf);
        Run(3);

        string png = Path.Combine(DataPath, "BasicGuitarChords3D.png");
        // The first four bytes are the standard PNG file signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
        // Assert.Single requires exactly one line in Output that starts with startActivity.
        string share = Assert.Single(Output.Split('\n'), l => l.StartsWith("startActivity"));
        Assert.Contains("action=\"android.intent.action.SEND\" type=\"image/*\"", share);
        Assert.Contains("android.intent.extra.SUBJECT=\"G in BasicGuitarChords3D\"", share);
        Assert.Contains("android.intent.extra.STREAM=\"" + png + "\"", share);
        Assert.True(Find("MenuManager.PhotoBut").activeSelf);
        Assert.False(Find("PhotoBadge").activeSelf);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void SharePhoto_AskedDiskPermissionSharesThroughTheProviderAndDeniedSharesNothing()
    {
        Environment.SetEnvironmentVariable("ANDROID_DISK_PERMISSION", "ask");
        Start(8);
        Cmd("send MenuManager PhotoCek"); Run(3);
        string share = Assert.Single(Output.Split('\n'), l => l.StartsWith("startActivity"));
        // When permission has to be asked, the share carries flags=1, the Android read-URI grant
        // flag.
        Assert.Contains("android.intent.extra.STREAM=\"" + Path.Combine(DataPath, "BasicGuitarChords3D.png") + "\" flags=1", share);

        Environment.SetEnvironmentVariable("ANDROID_DISK_PERMISSION", "deny");
        Cmd("send MenuManager PhotoCek"); Run(3);
        // When permission is denied, Output still holds only the first share's line, so the second
        // PhotoCek started no activity.
        Assert.Single(Output.Split('\n'), l => l.StartsWith("startActivity"));
    }
}
