/*
 * Exercises saving, loading and deleting songs, the last-session save on CloseMenu, the message
 * box with its Escape handling, the example song buttons and the sixteen built-in presets. Each
 * test sends Cmd strings to a started scene, then checks the files under DataPath/MySongs, the
 * song list and the timeline. Several steps call Run to let time pass so delayed loads, deletes
 * and window closings finish before the asserts.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using TMPro;
using UnityEngine;
using Xunit;

public class SongTests : SceneTest
{
    static string[] Chords() { return MenuManager.inst.TimelineChrds.Select(m => m.ChrdName.text).ToArray(); }
    static string Text(string name) { return GameObject.Find(name).GetComponent<TextMeshPro>().text; }
    /// <summary>
    /// True only when the show output for that object reports active=True.
    /// </summary>
    static bool Active(string name) { return Cmd("show " + name).Contains("active=True"); }
    /// <summary>
    /// File names only, without the folder, so they can be matched against the naming pattern.
    /// </summary>
    string[] Files() { return Directory.GetFiles(Path.Combine(DataPath, "MySongs")).Select(Path.GetFileName).ToArray(); }

    [Fact]
    public void SaveASong_TypedNameBecomesABcsFileListedInMySongs()
    {
        Server();
        Start(8);
        MySongsTab();

        Save("My Song!");

        string file = Assert.Single(Files());
        // The name keeps the space but drops the "!", then gets a dash, five letters or digits, an
        // underscore and a number, as in My Song-ab3D9_17.bcs.
        Assert.Matches(@"^My Song-[A-Za-z0-9]{5}_\d+\.bcs$", file);
        JsonElement song = JsonDocument.Parse(File.ReadAllText(Path.Combine(DataPath, "MySongs", file))).RootElement;
        // The file is JSON holding the start timeline's chord ids and a Bpm of 100.
        Assert.Equal(new[] { 4, 13, 0, 12 }, song.GetProperty("Chords").EnumerateArray().Select(c => c.GetInt32()));
        Assert.Equal(100, song.GetProperty("Bpm").GetInt32());
        // The row shows the cleaned name, not the file name.
        Assert.Equal("My Song", Assert.Single(PGFileManager.inst.SongsList).tmName.text);
        Assert.False(Active("SaveDialog"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void SaveDialog_RefusesAnEmptyTimeline_AndNamesAnEmptyInputMySong()
    {
        Start(8);
        Cmd("send MenuManager HepsiniSil");
        // With an empty timeline the dialog is refused with a message that has no Cancel button.
        Cmd("send PGFileManager OpenSaveDialog");
        Assert.Equal("Please add some chords\nto timeline before save!", Text("MessageBody"));
        Assert.False(Active("MessageCancel"));
        Assert.False(Active("SaveDialog"));

        Cmd("send PGFileManager LoadOrnPreset 1");
        Cmd("send PGFileManager OpenSaveDialog");
        // Saving with nothing typed uses the default name MySong.
        Cmd("send SaveDialog SaveFile");
        Assert.StartsWith("MySong-", Assert.Single(Files()));

        // Saved from the Examples tab, the song shows in My Songs, which takes the Examples' place.
        Run(0.5f);
        Assert.Equal("MySong", Assert.Single(PGFileManager.inst.SongsList).tmName.text);
        Assert.False(Active("ExamplesWindow"));
    }

    [Fact]
    public void LoadASong_ExampleReplacesTheTimelineAfterYes()
    {
        Server();
        Start(8);
        Cmd("send SongItem(Clone)#2 Select");
        Assert.True(Active("SongLoadButton"));
        Cmd("send PGFileManager LoadSelectedFile");
        Assert.Equal("Timeline will be cleared\nDo you want to continue?", Text("MessageBody"));
        // Until the question is answered, the timeline keeps its start chords.
        Assert.Equal(new[] { "C", "G", "Am", "F" }, Chords());

        Cmd("send MessageBox OKButton_Click");
        // The load finishes over time, so the clock is advanced before reading the new chords,
        // tempo 90 and StrArp 1.
        Run(1.5f);

        Assert.Equal(new[] { "C", "Am", "F", "G" }, Chords());
        Assert.Equal(90, MenuManager.inst.Tl.TmpTempo);
        Assert.Equal(1, Settings.inst.StrArp);
        Assert.False(Active("MessageBox"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void LoadASong_MySongBringsBackChordsRhythmsAndPattern()
    {
        Start(8);
        // Two presses of A leave two rhythm blocks, which the loaded song must bring back.
        Cmd("key A");
        Cmd("key A");
        MySongsTab();
        Save("Two blocks");
        // Preset 3 overwrites the timeline with C Am F G and StrArp 1, so the load has to restore
        // C G Am F, StrArp 0 and both rhythm blocks.
        Cmd("send PGFileManager LoadOrnPreset 3");

        Cmd("send SongItem(Clone)#0 Select");
        Cmd("send PGFileManager LoadSelectedFile");
        Cmd("send MessageBox OKButton_Click");
        Run(1.5f);

        Assert.Equal(new[] { "C", "G", "Am", "F" }, Chords());
        Assert.Equal(2, MenuManager.inst.TimelineRhyt.Count);
        Assert.Equal(0, Settings.inst.StrArp);
        Assert.Equal(1, MenuManager.inst.StrTyp);
    }

    [Fact]
    public void LoadSelectedFile_NoKeepsTheTimeline_AndAnEmptyTimelineLoadsWithoutAsking()
    {
        Start(8);
        Cmd("send SongItem(Clone)#0 Select");
        Cmd("send PGFileManager LoadSelectedFile");
        // No closes the box and leaves the start chords in place.
        Cmd("send MessageBox CancelButton_Click");
        Run(1);
        Assert.Equal(new[] { "C", "G", "Am", "F" }, Chords());
        Assert.False(Active("MessageBox"));

        Cmd("send MenuManager HepsiniSil");
        // Item 0 is still selected; with an empty timeline it loads at once without a box, giving
        // G D Em C.
        Cmd("send PGFileManager LoadSelectedFile");
        Assert.False(Active("MessageBox"));
        Assert.Equal(new[] { "G", "D", "Em", "C" }, Chords());
    }

    [Fact]
    public void DeleteASong_YesDeletesTheFileAndItsRow()
    {
        Server();
        Start(8);
        MySongsTab();
        Save("First");
        Save("Second");
        string keep = Files().Single(f => f.StartsWith("First"));

        Cmd("send SongItem(Clone)#0 Select");
        Assert.True(Active("SongItemDelete"));
        // Item 0 is the song saved last, Second, since First is what remains after deleting it.
        Cmd("send SongItem(Clone)#0 DeleteSong");
        Assert.Equal("Are you sure you want to \n delete this song?", Text("MessageBody"));
        Cmd("send MessageBox OKButton_Click");
        Run(1);

        Assert.Equal(new[] { keep }, Files());
        PGSongItem left = Assert.Single(PGFileManager.inst.SongsList);
        Assert.Equal("First", left.tmName.text);
        // The remaining row is renumbered to index 0 and moved to the top, and with nothing
        // selected the load button is hidden.
        Assert.Equal(0, left.arrayID);
        Assert.Equal(0f, left.transform.localPosition.y, 3);
        Assert.False(Active("SongLoadButton"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void DeleteSong_CancelKeepsTheFile_AndExamplesHaveNone()
    {
        Start(8);
        MySongsTab();
        Save("Kept");
        Cmd("send SongItem(Clone)#0 Select");
        Cmd("send SongItem(Clone)#0 DeleteSong");
        Cmd("send MessageBox CancelButton_Click");
        Run(1);
        Assert.Single(Files());
        Assert.Single(PGFileManager.inst.SongsList);

        // Switches to the Examples tab, where a selected item has no delete button and
        // DeleteSelectedFile leaves all 16 presets and the saved file alone.
        Cmd("send SongTab0 Bas");
        Run(0.5f);
        Cmd("send SongItem(Clone)#0 Select");
        Assert.False(Active("SongItemDelete"));
        Cmd("send PGFileManager DeleteSelectedFile");
        Assert.Equal(16, PGFileManager.inst.OrnPresetList.Count(i => i != null));
        Assert.Single(Files());
    }

    [Fact]
    public void LastSession_CloseMenuSavesTheTimelineThatTheNextStartLoads()
    {
        Server();
        Start(8);
        Cmd("send PGFileManager LoadOrnPreset 3");
        Cmd("send MenuManager CloseMenu");
        Cmd("key R");

        // The second Start must load the timeline saved by CloseMenu: preset 3's C Am F G with
        // StrArp 1.
        Start(8);

        Assert.Equal(new[] { "C", "Am", "F", "G" }, Chords());
        Assert.Equal(1, Settings.inst.StrArp);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void CloseMenu_OnAnEmptyTimelineAddsAChordAndSavesIt()
    {
        Start(8);
        Cmd("send MenuManager HepsiniSil");
        // Closing with an empty timeline adds one chord, and that single chord is what the next
        // Start loads.
        Cmd("send MenuManager CloseMenu");
        Run(1);
        Assert.Single(MenuManager.inst.TimelineChrds);

        Start(8);
        Assert.Single(MenuManager.inst.TimelineChrds);
    }

    [Fact]
    public void MessageBoxAndBack_EscapeClosesTheTopWindowThenTwiceQuits()
    {
        Server();
        Start(8);
        Cmd("send MenuManager OpenOurApps");
        Cmd("send MenuManager HepsiniSilButtonClick");
        Assert.True(Active("MessageBox"));
        Assert.Equal("YES", Text("MessageOKText"));
        Assert.Equal("NO", Text("MessageCancelText"));

        // The first Escape closes only the box and its overlay without running the clearing
        // action, so the four chords remain and OurAppsWindow stays open.
        Cmd("key Escape");
        Run(1);
        Assert.False(Active("MessageBox"));
        Assert.False(Active("MessageOverlay"));
        Assert.Equal(4, MenuManager.inst.TimelineChrds.Count);
        Assert.True(Active("OurAppsWindow"));

        // The second Escape closes OurAppsWindow without quitting.
        Cmd("key Escape");
        Run(1);
        Assert.False(Active("OurAppsWindow"));
        Assert.False(World.QuitRequested);

        // Two Escapes with no time between them request quit; spaced a second apart, as in the
        // next test, they do not.
        Cmd("key Escape");
        Cmd("key Escape");
        Assert.True(World.QuitRequested);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void MessageBox_YesRunsItsActionAndCloses_AndEscapesApartDoNotQuit()
    {
        Start(8);
        Cmd("send MenuManager HepsiniSilButtonClick");
        Cmd("send MessageBox OKButton_Click");
        Run(1);
        Assert.Empty(MenuManager.inst.TimelineChrds);
        Assert.False(Active("MessageBox"));

        Cmd("key Escape");
        Run(1);
        Cmd("key Escape");
        Assert.False(World.QuitRequested);

        // An OK that shows another message leaves that one up, with its title.
        PGMessageBoxManager.inst.ShowMessage("First", "One", true, false, true, "OK", "Cancel", () => PGMessageBoxManager.inst.ShowMessage("Second", "Two"));
        // The OK must not close the box that its own action just opened.
        Cmd("send MessageBox OKButton_Click");
        Run(1);
        Assert.True(Active("MessageBox") && Active("MessageOverlay"));
        Assert.Equal("Second", Text("MessageTitle"));
        Assert.Equal("Two", Text("MessageBody"));
    }

    [Fact]
    public void ExampleSongButtons_AddSelectAndDelete()
    {
        Server();
        Start(8);
        // Key O and SongButAdd each add one example, named Example 1 and Example 2.
        Cmd("key O");
        Cmd("send SongsManager SongButAdd");
        Cmd("send ExampleButton(Clone)#0 ButonAktif");
        Cmd("send ExampleButton(Clone)#1 ButonAktif");
        SongsExamples first = SongsManager.inst.MySongs[0], second = SongsManager.inst.MySongs[1];
        Assert.Equal(new[] { "Example 1", "Example 2" }, SongsManager.inst.MySongs.Select(s => s.Isim.text));
        Assert.True(Active("ExampleLoadShare"));
        // Selecting #1 after #0 gives #1 the active color and leaves #0 passive, with its delete
        // button hidden.
        Assert.Equal(MenuManager.inst.ButColorPas, first.Buton.color);
        Assert.Equal(MenuManager.inst.ButColorAkt, second.Buton.color);
        Assert.False(first.DelBut.activeSelf);

        Cmd("send ExampleButton(Clone)#0 DeleteBut");
        Run(1);
        // Deleting #0 leaves only the second item, moved up to y 0, and clears the selection so
        // ExampleLoadShare hides.
        Assert.Equal(new[] { second }, SongsManager.inst.MySongs);
        Assert.Equal(0f, second.transform.localPosition.y, 3);
        Assert.False(Active("ExampleLoadShare"));

        Cmd("key O");
        // Numbering keeps counting past the deleted item: with one item left, the new one is
        // Example 3, not Example 2.
        Assert.Equal("Example 3", SongsManager.inst.MySongs[1].Isim.text);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Presets_EachOfTheSixteenLoadsOntoTheTimeline()
    {
        Server();
        Start(8);
        // Each preset i is checked against the JSON in Resources OrnPreset/Ornek i: chord ids in
        // order, Bpm as the timeline tempo, and StrArp.
        for (int i = 1; i <= 16; i++)
        {
            Cmd("send PGFileManager LoadOrnPreset " + i);
            // A short Run lets each load settle before the timeline is read.
            Run(0.1f);
            JsonElement preset = JsonDocument.Parse(Resources.Load<TextAsset>("OrnPreset/Ornek" + i).text).RootElement;
            Assert.Equal(preset.GetProperty("Chords").EnumerateArray().Select(c => c.GetInt32()), MenuManager.inst.TimelineChrds.Select(m => m.ChrID));
            Assert.Equal(preset.GetProperty("Bpm").GetInt32(), MenuManager.inst.Tl.TmpTempo);
            Assert.Equal(preset.GetProperty("StrArp").GetInt32(), Settings.inst.StrArp);
        }
        Assert.Empty(World.Errors);
    }
}
