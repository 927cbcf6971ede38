/*
 * Tests playing chords, editing the timeline and chord groups through menu commands. Open starts
 * the scene, whose timeline is C G Am F, and opens the menu. Pick triggers a wheel root and type
 * with the Ntrig tag. DragMarker moves the insert marker with a screen-space drag. Names and Xs
 * read the chord names and x positions, and the asserts compare them after each edit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ComposeTests : SceneTest
{
    static MenuManager M { get { return MenuManager.inst; } }
    /// <summary>
    /// With no list given, it reads the timeline.
    /// </summary>
    static string Names(System.Collections.Generic.List<Move> l = null) { return string.Join(" ", (l ?? M.TimelineChrds).Select(m => m.ChrdName.text)); }
    static float[] Xs() { return M.TimelineChrds.Select(m => m.transform.localPosition.x).ToArray(); }

    void Open()
    {
        Server();
        Start(2);
        Cmd("send MenuManager OpenMenu");
    }

    static void Pick(int root, int type)
    {
        Cmd("trigger WheelNote" + root + " Ntrig");
        Cmd("trigger WheelType" + type + " Ntrig");
    }

    /// <summary>Drags the insert marker from where it is onto a world point and lets it go.</summary>
    static void DragMarker(Vector3 to)
    {
        // Both ends are turned into screen points through M.Kamer, because the drag command takes
        // screen coordinates.
        Vector3 from = M.Kamer.WorldToScreenPoint(M.Insert.transform.position), at = M.Kamer.WorldToScreenPoint(to);
        // Invariant formatting always writes '.' as the decimal separator, whatever the test
        // machine's culture.
        Cmd(System.FormattableString.Invariant($"drag InsertMarker {from.x} {from.y} {at.x} {at.y}"));
    }

    [Fact]
    public void PlayAChord_TapShowsItsNameHandClipChartAndLoadsItsStrumClips()
    {
        Server();
        Start(2);
        Engine e = Engine.inst;

        Cmd("send TimelineChord(Clone)#2 TkBas");
        Run(0.3f);

        Assert.Equal("Am", e.Name.text);
        Assert.EndsWith(" clip=Am", Cmd("show HandAnim"));
        Assert.Equal(new[] { "0", "", "", "", "0", "x" }, NotaDef.inst.Bos.Select(b => b.Sig.text));
        // There are two sets of strum players; e.Deg picks the odd-indexed set, so string i uses
        // TimeSes 2*i or 2*i+1.
        for (int i = 0; i < 6; i++) Assert.Contains(" clip=Am" + (i + 1) + " ", Cmd("show TimeSes" + (2 * i + (e.Deg ? 1 : 0))));
        Assert.True(M.TimelineChrds[2].TkAktif.activeSelf);
        Assert.False(M.TimelineChrds[0].TkAktif.activeSelf);
        // One play counts once in CalTime.
        Assert.Equal(1, e.CalTime);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void PlayAChord_ATapWithin0_8sOfThePreviousPlayIsIgnored()
    {
        Server();
        Start(2);
        Cmd("send TimelineChord(Clone)#2 TkBas");
        Run(0.3f);
        Cmd("send TimelineChord(Clone)#3 TkBas");
        Run(0.3f);
        // Chord 3 was tapped 0.3 seconds after the first play, so it is ignored and Am stays.
        Assert.Equal("Am", Engine.inst.Name.text);

        Run(0.3f);
        Cmd("send TimelineChord(Clone)#3 TkBas");
        Run(0.3f);
        // This tap comes 0.9 seconds after the first play, so F plays. The ignored tap was not
        // counted, so CalTime is 2.
        Assert.Equal("F", Engine.inst.Name.text);
        Assert.Equal(2, Engine.inst.CalTime);
    }

    [Fact]
    public void PlayAChord_TheFortiethPlayOpensTheRatingPrompt()
    {
        Server();
        Start(2);
        GameObject rate = Engine.inst.Rs.RateWindow;
        // Starting at 38, the first play makes 39 and the second makes 40.
        Engine.inst.CalTime = 38;
        Cmd("send TimelineChord(Clone)#1 TkBas");
        Run(1);
        Assert.False(rate.activeSelf);

        Cmd("send TimelineChord(Clone)#2 TkBas");
        Run(1);
        Assert.True(rate.activeSelf);
        // Opening the prompt resets the play count to 0.
        Assert.Equal(0, Engine.inst.CalTime);
    }

    [Fact]
    public void ComposeTheTimeline_WheelChordAndRestAreAddedThenAChordIsInsertedAtTheMarker()
    {
        Open();
        Pick(3, 1);
        // D#m, picked at 404, is appended; then a rest is appended after it.
        Cmd("send MenuManager AkorEkle");
        Run(1);
        Cmd("send RestToggle ResAktif");
        Cmd("send RestLength1 ResActive");
        Cmd("send MenuManager AkorEkle");
        Run(1);
        Cmd("send RestToggle ResAktif");
        DragMarker(M.TimelineChrds[1].transform.position);
        // E7 is inserted at the marker, which now sits on chord 1.
        Pick(4, 2);
        Cmd("send MenuManager AkorEkle");
        Run(1);

        Assert.Equal("C E7 G Am F D#m <", Names());
        // The rest length stays the length of the chords that follow.
        Assert.Equal(new float[] { 0, 8, 12, 20, 28, 36, 44 }, Xs());
        Move rest = M.TimelineChrds[6];
        Assert.True(rest.isSus);
        Assert.Equal(4, rest.NotRes);
        Assert.Equal("<", Engine.inst.akorlar[rest.ChrID].animName);
        Assert.Equal("<", M.Rests.text);
        Assert.Equal(48, M.EndPoint.localPosition.x);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Compose_AMarkerOnTheFirstChordInsertsFirstAndOnePastTheEndSnapsAfterTheLastChordAndAppends()
    {
        Open();
        DragMarker(M.TimelineChrds[0].transform.position);
        // A marker on chord 0 inserts Bm ahead of everything.
        Pick(11, 1);
        Cmd("send MenuManager AkorEkle");
        Run(1);
        Assert.Equal("Bm C G Am F", Names());

        // A tap on the last chord lifts the marker (y 1.21); the end's box still meets it.
        Cmd("send TimelineChord(Clone)#3 TkBas");
        Run(1);
        DragMarker(M.EndPoint.position);
        // Dropped on the end point, the marker takes InsID -5 and snaps to x 39.81, so the next
        // add appends.
        Assert.Equal(-5, M.InsID);
        Assert.Equal(39.81f, M.Insert.transform.localPosition.x, 3);
        Run(1);
        Cmd("send MenuManager AkorEkle");
        Run(1);
        Assert.Equal("Bm C G Am F Bm", Names());
    }

    [Fact]
    public void Compose_RepeatedAddTapsWithin0_7sAddOneChord()
    {
        Open();
        Cmd("send MenuManager AkorEkle");
        Cmd("send MenuManager AkorEkle");
        // The second tap comes within 0.7 seconds, so only one chord is added to the four.
        Assert.Equal(5, M.TimelineChrds.Count);
        Run(0.7f);
        Cmd("send MenuManager AkorEkle");
        Assert.Equal(6, M.TimelineChrds.Count);
    }

    [Fact]
    public void Compose_TappingAChordInTheMenuShowsItsDeleteButtonThatRemovesIt()
    {
        Open();
        // A passive chord's first tap leaves the button hidden (Pasif sets t); the second shows it.
        Cmd("send TimelineChord(Clone)#1 TkBas");
        Run(1);
        Cmd("send TimelineChord(Clone)#1 TkBas");
        Run(1);
        // The delete button sits at x 12, the middle of the tapped chord, which spans 8 to 16.
        Assert.Equal(new Vector3(12, 1.1f, -1), M.NotSil.localPosition);

        Cmd("send MenuManager AkorSil");
        Run(1);
        Assert.Equal("C Am F", Names());
        // After the removal the remaining chords close up, 8 apart, and the end point moves back
        // to 24.
        Assert.Equal(new float[] { 0, 8, 16 }, Xs());
        Assert.Equal(24, M.EndPoint.localPosition.x);
    }

    [Fact]
    public void Compose_ClearAllEmptiesTheTimelineOnlyOnYesAndClosingTheMenuThenAddsTheWheelChord()
    {
        Open();
        Cmd("send MenuManager HepsiniSilButtonClick");
        Run(1);
        Assert.Contains("remove all the chords", GameObject.Find("MessageBody").GetComponent<TMPro.TextMeshPro>().text);
        Cmd("send MessageBox CancelButton_Click");
        Run(1);
        // Cancel leaves all four chords.
        Assert.Equal(4, M.TimelineChrds.Count);

        Cmd("send MenuManager HepsiniSilButtonClick");
        Run(1);
        Cmd("send MessageBox OKButton_Click");
        Run(1);
        Assert.Empty(M.TimelineChrds);

        Pick(9, 5);
        // Closing the menu with an empty timeline adds the chord picked on the wheel, Asus4 from
        // Pick(9, 5).
        Cmd("send MenuManager CloseMenu");
        Run(1);
        Assert.Equal("Asus4", Names());
        Assert.False(M.MenuAcik);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void ChordGroups_PickedChordsAndRestsFillTheGroupAndKeySAddsThemToTheTimeline()
    {
        Open();
        Cmd("send Group2 Active");
        Pick(0, 3);
        Cmd("send MenuManager GrAkorEkle");
        Cmd("send RestToggle ResAktif");
        Cmd("send RestLength0 ResActive");
        Cmd("send MenuManager GrAkorEkle");
        Run(1);
        Assert.Equal("Cm7 ;", Names(M.GroupChords3));
        // Toplam adds up the units: 8 for Cm7 and 2 for the rest, whose NotRes is 2.
        Assert.Equal(10, M.Agr[2].Toplam);
        Assert.True(M.Agr[2].SilBut.activeSelf);

        // The S key appends the selected group to the end of the timeline.
        Cmd("key S");
        Run(1);
        Assert.Equal("C G Am F Cm7 ;", Names());
        Assert.True(M.TimelineChrds[5].isSus);
        Assert.Equal(2, M.TimelineChrds[5].NotRes);

        Cmd("send MenuManager GroupSil");
        Assert.Empty(M.GroupChords3);
        Assert.Equal(0, M.Agr[2].Toplam);
        Assert.False(M.Agr[2].SilBut.activeSelf);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void ChordGroups_AGroupHoldsAtMost64Units()
    {
        Open();
        Cmd("send Group0 Active");
        // Each add of the default chord takes 8 units, so eight fill 64 and the ninth is refused.
        for (int i = 0; i < 9; i++) Cmd("send MenuManager GrAkorEkle");
        Assert.Equal(8, M.GroupChords1.Count);
        Assert.Equal(64, M.Agr[0].Toplam);
    }

    [Fact]
    public void ChordGroups_EachGroupKeepsItsChordsAndTappingOneOfThemPlaysNothing()
    {
        Open();
        Cmd("send Group0 Active");
        Pick(7, 0);
        Cmd("send MenuManager GrAkorEkle");
        Cmd("send Group1 Active");
        // Group 1 is empty, so its add button is hidden and GroupEkle adds nothing.
        Assert.False(M.GrAdd.activeSelf);
        Cmd("send MenuManager GroupEkle");
        Assert.Equal(4, M.TimelineChrds.Count);

        Run(1);
        Cmd("send TimelineChord(Clone)#4 TkBas");
        Run(1);
        // Tapping the group chord plays nothing, so the name shown stays C.
        Assert.Equal("C", Engine.inst.Name.text);

        Cmd("send Group0 Active");
        Assert.True(M.GrAdd.activeSelf);
        Cmd("send MenuManager GroupEkle");
        // Group 0 still holds its G, and GroupEkle appends it.
        Assert.Equal("C G Am F G", Names());
    }
}
