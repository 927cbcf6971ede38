/*
 * Plays the chord timeline of a started scene through named commands, keys, drags and collision
 * triggers, then checks the state of MenuManager, Engine and CamEngine. The rhythm tests add
 * blocks with key A from the pattern chosen in the editor, size them with a drag, and save and
 * reload them. The playback tests follow the playhead across the chords in full, loop and one-bar
 * modes. The pattern tests switch between the strum and arpeggio engines, and the view tests set
 * layouts, handedness and camera yaw from screen drags. Run advances scene time, so every timing
 * assertion depends on the tempo in force.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Rhythm blocks, playback, strum and arpeggio patterns and the views (jobs 5, 6, 7, 24).</summary>
public class PlaybackTests : SceneTest
{
    [Fact]
    public void RhythmBlocks_KeyAAddsTheEditorsPatternAndThePlayheadStrumsIt()
    {
        Server();
        Start(8);
        MenuManager mm = MenuManager.inst;
        // StrumPattern3 becomes the editor's pattern; each key A adds a block with it, the second
        // one a second after the first.
        Cmd("send StrumPattern3 Butactive");
        Cmd("key A");
        Run(1);
        Cmd("key A");

        RhytProp block = mm.TimelineRhyt[0];
        Assert.Equal("4/4 Strum 4", block.Ad.text);
        Assert.Equal(2, block.Kac);
        // The block copies pattern 3 both as stroke types and as its display string.
        Assert.Equal(new[] { 0, 5, 4, 1, 0, 5, 4, 1 }, block.Strm);
        Assert.Equal("^-+]^-+]", block.Vur);
        // The next block starts at four times the first one's Kac: 2 gives 8 here, as 6 gives 24
        // in the drag test.
        Assert.Equal(8, mm.TimelineRhyt[1].transform.localPosition.x);

        // Picking another pattern changes StrYon at once, but when playback reaches the block, the
        // block's own pattern replaces it in StrYon and in the guide.
        Cmd("send StrumPattern0 Butactive");
        Run(1);
        Assert.Equal(new[] { 0, 5, 0, 5, 0, 5, 0, 5 }, mm.StrYon.Select(s => s.Type));
        Cmd("send MenuManager PlayStop");
        Run(0.8f);
        Assert.Equal(new[] { 0, 5, 4, 1, 0, 5, 4, 1 }, mm.StrYon.Select(s => s.Type));
        Assert.Equal("^-+]^-+]", mm.Guide.text);
        // The block's pattern also drives the right-hand animation and the Mute3 clip.
        Assert.Equal("Amut", Engine.inst.SagAnim.current);
        Assert.Contains(Engine.inst.TimeSes, a => a.clip.name == "Mute3");

        // Saved and loaded, the block keeps its rests.
        MySongsTab();
        // The saved song is brought back by selecting the first song item, calling
        // LoadSelectedFile and pressing OK in the message box, then allowing 1.5 s.
        Save("Rests");
        Cmd("send SongItem(Clone)#0 Select");
        Cmd("send PGFileManager LoadSelectedFile");
        Cmd("send MessageBox OKButton_Click");
        Run(1.5f);
        Assert.Equal("^-+]^-+]", mm.TimelineRhyt[0].Vur);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void RhythmBlocks_BarAdjustEnlargesCompactsOrHidesThemWithTheLastOneResizable()
    {
        Start(8);
        MenuManager mm = MenuManager.inst;
        Cmd("key A");
        Run(1);
        Cmd("key A");
        RhytProp first = mm.TimelineRhyt[0], last = mm.TimelineRhyt[1];

        // Mode 1 puts the blocks on layer 5 with a 3.8 font and leaves only the last block's UzC
        // enabled.
        Cmd("send MenuManager RhtBarAdjust 1");
        Assert.Equal(5, first.Rd.gameObject.layer);
        Assert.Equal(3.8f, first.Ad.fontSize);
        Assert.True(last.UzC.enabled);
        Assert.False(first.UzC.enabled);

        // Mode 0 uses a 1.3 font and a y scale of 0.1, with the last block's UzC disabled as well.
        Cmd("send MenuManager RhtBarAdjust 0");
        Assert.Equal(1.3f, first.Ad.fontSize);
        Assert.Equal(0.1f, first.Rd.transform.localScale.y);
        Assert.False(last.UzC.enabled);

        // Mode 4 hides both sprites of the first block and the text of the last.
        Cmd("send MenuManager RhtBarAdjust 4");
        Assert.False(first.Rd.Akt.enabled || first.Rd.Pas.enabled);
        Assert.False(last.Ad.gameObject.activeSelf);
    }

    [Fact]
    public void RhythmBlocks_DraggingTheHandleSetsTheLengthAndTheNextBlockStartsAfterIt()
    {
        Start(8);
        Cmd("key A");
        // The block's end is at x 2, on screen at 962; dragged to x 5.3, it snaps to 6, a multiple of 2.
        Cmd("drag RhythmBlockHandle 962 540 965.3 540");
        Cmd("key A");

        // Dragged to a Kac of 6, the block pushes the next one to 6 × 4 = 24.
        Assert.Equal(6, MenuManager.inst.TimelineRhyt[0].Kac);
        Assert.Equal(3, MenuManager.inst.TimelineRhyt[0].Ad.transform.position.x, 3);
        Assert.Equal(24, MenuManager.inst.TimelineRhyt[1].transform.localPosition.x);
    }

    [Fact]
    public void Playback_PlayStopStrumsEachChordInTurnStopsAtTheEndAndRestartsFromTheFirst()
    {
        Server();
        Start(8);
        MenuManager mm = MenuManager.inst;
        Engine en = Engine.inst;
        // PlayStop starts from the first chord: by 0.5 s C is shown and its clip C1 plays from the
        // bank that Deg picks.
        Cmd("send MenuManager PlayStop");
        Run(0.5f);
        Assert.Equal(("C", "Acal", "C1"), (en.Name.text, en.SagAnim.current, en.TimeSes[en.Deg ? 1 : 0].clip.name));
        // At 2.1 s the second chord G has begun, StArPar stands at x 8, and only the second
        // timeline chord is lit.
        Run(1.6f);
        Assert.Equal(("G", "Acal", "G1"), (en.Name.text, en.SagAnim.current, en.TimeSes[en.Deg ? 1 : 0].clip.name));
        Assert.Equal(8, mm.StArPar.localPosition.x);
        Assert.True(mm.TimelineChrds[1].TkAktif.activeSelf);
        Assert.False(mm.TimelineChrds[0].TkAktif.activeSelf);

        // Past the end the playhead halts just short of x 32 with F still shown, Final set, and
        // the play button in half-transparent grey.
        Run(14);
        Assert.False(mm.isPlayable || mm.Tl.Caldir);
        Assert.True(mm.Final);
        Assert.Equal("F", en.Name.text);
        Assert.InRange(mm.Tl.transform.localPosition.x, 31.8f, 32);
        Assert.Equal(new Color32(128, 128, 128, 128), (Color32)mm.PlayBut.color);

        // A PlayStop after the end starts again from the first chord.
        Cmd("send MenuManager PlayStop");
        Run(0.2f);
        Assert.Equal("C", en.Name.text);
        Assert.True(mm.isPlayable);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Playback_StartsAtTheTappedChordAndLoopRewindsToTheFirstAtTheEnd()
    {
        Start(8);
        MenuManager mm = MenuManager.inst;
        // Tapping chord 2 makes it the starting point; Loop then lights the loop button in its
        // active colour.
        Cmd("send TimelineChord(Clone)#2 TkBas");
        Run(1);
        Cmd("send MenuManager Loop");
        Cmd("send MenuManager PlayStop");
        Run(0.5f);
        Assert.Equal("Am", Engine.inst.Name.text);
        // Starting from chord 2 at x 16, the playhead passes the end at 32 and wraps; 4 s in it is
        // back on C within the first 2.5 units, with StArPar at 0.
        Run(3.5f);
        Assert.True(mm.isPlayable);
        Assert.Equal("C", Engine.inst.Name.text);
        Assert.InRange(mm.Tl.transform.localPosition.x, 0, 2.5f);
        Assert.Equal(0, mm.StArPar.localPosition.x);
        Assert.Equal(new Color32(255, 195, 68, 255), (Color32)mm.LoopBut.color);
    }

    [Fact]
    public void Playback_TappingAChordStrumsOneBarOfItThenStopsAndPlayWaitsForTheHand()
    {
        Start(8);
        MenuManager mm = MenuManager.inst;
        // A tap plays one bar of chord 1: after 2 s the playhead has stopped just short of 16,
        // with G still shown.
        Cmd("send TimelineChord(Clone)#1 TkBas");
        Run(2);
        Assert.False(mm.Tl.Caldir);
        Assert.InRange(mm.Tl.transform.localPosition.x, 15.8f, 16);
        Assert.Equal("G", Engine.inst.Name.text);
        Assert.Equal("Acal", Engine.inst.SagAnim.current);

        // While a tapped bar runs, reaching TimelineEnd stops it.
        Cmd("send TimelineChord(Clone)#3 TkBas");
        Run(0.3f);
        Assert.True(mm.Tl.Caldir);
        Cmd("trigger TimelineEnd Col");
        Assert.False(mm.Tl.Caldir);

        // A PlayStop sent during a tapped bar stops it instead of starting full playback.
        Cmd("send TimelineChord(Clone)#0 TkBas");
        Run(0.2f);
        Cmd("send MenuManager PlayStop");
        Assert.False(mm.isPlayable || mm.Tl.Caldir);
    }

    [Fact]
    public void Playback_TempoDialSetsTheTempoWhileHeldAndTheSignatureSetsTheCursorSpeed()
    {
        Start(8);
        Hareket tl = MenuManager.inst.Tl;
        // The tempo follows the dial only while Basili holds it: value 1 sets 160, and after Kalk
        // the dial can return to 0 without changing the tempo.
        Cmd("send Playhead Basili");
        tl.Scr.Value = 1;
        Run(0.1f);
        Assert.Equal(160, tl.Tempo);
        // In 4/4 esas is Tempo / 30, so 160 / 30 ≈ 5.333.
        Assert.Equal(160 / 30f, tl.esas, 3);
        Cmd("send Playhead Kalk");
        tl.Scr.Value = 0;
        Run(0.1f);
        Assert.Equal(160, tl.Tempo);

        // UpdateKadran moves the dial to match the tempo, with 40 at value 0, and the dial does
        // not rewrite the tempo.
        tl.Tempo = 40;
        Cmd("send Playhead UpdateKadran");
        Assert.Equal(0, tl.Scr.Value, 3);
        Assert.Equal(40, tl.Tempo);

        // Degis toggles between 4/4 and 3/4; 3/4 divides by 22.5, three quarters of 30, so a tempo
        // of 40 gives 1.778 against 1.333 in 4/4.
        Cmd("send TimeSignature Degis");
        Assert.Equal("3/4", MenuManager.inst.Resol.Reso.text);
        Assert.Equal(40 / 22.5f, tl.esas, 3);
        Cmd("send TimeSignature Degis");
        Assert.Equal("4/4", MenuManager.inst.Resol.Reso.text);
        Assert.Equal(40 / 30f, tl.esas, 3);
    }

    [Fact]
    public void Playback_AStringSoundsTheBankOfTheLastStrokeUnlessItIsARest()
    {
        Start(8);
        Engine en = Engine.inst;
        // Every source is stopped first, so isPlaying reflects only this trigger.
        en.TimeSes.ToList().ForEach(a => a.Stop());
        // String n sounds the TimeSes pair 2n and 2n+1, with Deg choosing one: string 0 plays
        // index 0 or 1 at volume 0.5 with clip C1 while the other stays silent.
        Cmd("trigger TekCol0 Not");
        AudioSource rung = en.TimeSes[en.Deg ? 1 : 0];
        Assert.True(rung.isPlaying);
        Assert.Equal(0.5f, rung.volume);
        Assert.Equal("C1", rung.clip.name);
        Assert.False(en.TimeSes[en.Deg ? 0 : 1].isPlaying);

        // Passing StrumStep1 sets Miss; string 5 then leaves both 10 and 11 silent.
        Cmd("trigger StrumStep1 Col");
        Assert.True(en.Miss);
        Cmd("trigger TekCol5 Not");
        Assert.False(en.TimeSes[10].isPlaying || en.TimeSes[11].isPlaying);
    }

    [Fact]
    public void Playback_MetronomeClicksUntilP()
    {
        Start(2);
        Metronome m = Metronome.inst;
        // DortDort toggles the 4/4 click on and off; UcDort starts both clicks and sets act, and
        // key P stops them all.
        Cmd("send Metronome DortDort");
        Assert.Contains("played=True", Cmd("show Metronome.Bpm44"));
        Cmd("send Metronome DortDort");
        Assert.Contains("played=False", Cmd("show Metronome.Bpm44"));
        Cmd("send Metronome UcDort");
        Assert.True(m.act && m.Bpm44.isPlaying && m.Bpm34.isPlaying);
        Cmd("key P");
        Assert.False(m.act || m.Bpm44.isPlaying || m.Bpm34.isPlaying);
    }

    [Fact]
    public void Patterns_StrumButtonChoosesThePatternThatPlaysAndTheGuideLightsEachStroke()
    {
        Server();
        Start(8);
        MenuManager mm = MenuManager.inst;
        // StrumsActive opens the pattern buttons and the guide; after a second StrButs[3] sits at
        // y 0.9 and StrOkPar at 0.543.
        Cmd("send MenuManager StrumsActive");
        Run(1);
        Assert.True(mm.StrPar.activeSelf && mm.StrGuidOn);
        Assert.Equal(0.9f, mm.StrButs[3].transform.localPosition.y, 3);
        Assert.Equal(0.543f, mm.StrOkPar.localPosition.y, 3);

        // A strum button both picks the pattern and starts playback, and the other buttons dim to
        // grey.
        Cmd("send StrumButton3 Active");
        Assert.True(mm.isPlayable);
        Assert.Equal(new[] { 0, 5, 4, 1, 0, 5, 4, 1 }, mm.StrYon.Select(s => s.Type));
        Assert.Equal(new Color32(103, 103, 103, 222), (Color32)mm.StrButs[1].Spr.color);
        Run(0.5f);
        // The guide wraps the current stroke in a color tag, here the first of eight.
        Assert.Equal("<color=#fead00>^</color>-+]^-+]", mm.Guide.text);

        // Closing the strum panel and the arrows moves StrOkPar down to −2.
        Cmd("send MenuManager StrumsActive");
        Cmd("send MenuManager OklarAktive");
        Run(1);
        Assert.False(mm.StrPar.activeSelf || mm.StrGuidOn);
        Assert.Equal(-2, mm.StrOkPar.localPosition.y, 3);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Patterns_ArpeggioModePlucksTheChosenFingersAndAnArpeggioBlockChangesThem()
    {
        Server();
        Start(8);
        MenuManager mm = MenuManager.inst;
        Engine en = Engine.inst;
        // Switching to arpeggio stores StrArp 1, swaps which engine is visible, and sets the tempo
        // to 150.
        Cmd("send ArpeggioEngine Aktif");
        Assert.Equal(1, Settings.inst.StrArp);
        Assert.True(mm.Arpejs.gameObject.activeSelf);
        Assert.False(mm.Strum.gameObject.activeSelf);
        Assert.Equal(150, mm.Tl.Tempo);

        Cmd("send MenuManager ArpejActive");
        Assert.True(mm.ArpPar.activeSelf);
        Cmd("send MenuManager OklarAktive");
        Cmd("send ArpeggioButton2 Active");
        Assert.True(mm.isPlayable);
        // At 0.7 s the engine uses ArpPar 2 and the m_in animation, the guide lights its second
        // symbol, and C5 plays at volume 0.5.
        Run(0.7f);
        Assert.Equal(2, en.ArpPar);
        Assert.Equal("m_in", en.SagAnim.current);
        Assert.Equal("¢<color=#fead00>¤</color>£¤¢¤£¤", mm.Guide.text);
        Assert.Contains(en.TimeSes, a => a.clip.name == "C5" && a.volume == 0.5f && a.isPlaying);

        // The new block takes ArpeggioPattern3's string; after two PlayStops and 0.7 s, ArpYon
        // holds the block's order and the animation is a_in.
        Cmd("send ArpeggioPattern3 Butactive");
        Cmd("key A");
        Assert.Equal("¢¥¤£¢¥¤£", mm.TimelineRhyt[0].Vur);
        Cmd("send MenuManager PlayStop");
        Cmd("send MenuManager PlayStop");
        Run(0.7f);
        Assert.Equal(new[] { 0, 3, 2, 1, 0, 3, 2, 1 }, mm.ArpYon.Select(a => a.Parm));
        Assert.Equal("a_in", en.SagAnim.current);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Patterns_StrumEngineTurnsBackToStrummingAndButtonsWaitForTheHand()
    {
        Start(8);
        MenuManager mm = MenuManager.inst;
        Cmd("send ArpeggioEngine Aktif");
        // Each engine switch removes the other engine's pattern objects.
        Assert.False(GameObject.Find("StrumPattern0"));
        Cmd("send StrumEngine Aktif");
        Assert.False(GameObject.Find("ArpeggioPattern0"));
        Assert.Equal(0, Settings.inst.StrArp);
        Assert.True(mm.Strum.gameObject.activeSelf);
        Assert.False(mm.Arpejs.gameObject.activeSelf);
        // Back in strum mode, Acal sits on animation layer 7.
        Assert.Equal(7, Engine.inst.SagAnim["Acal"].layer);
        Assert.True(mm.Ae.isEdit);

        Run(1);
        // After a tapped chord, StrumButton2 sets StrTyp 1 and loads the alternating 0,5 pattern.
        Cmd("send TimelineChord(Clone)#0 TkBas");
        Run(0.2f);
        Cmd("send StrumButton2 Active");
        Assert.Equal(1, mm.StrTyp);
        Assert.Equal(new[] { 0, 5, 0, 5, 0, 5, 0, 5 }, mm.StrYon.Select(s => s.Type));
    }

    [Fact]
    public void Views_LayoutButtonsTopViewAndHandednessSetTheCameras()
    {
        Server();
        Start(8);
        MenuManager mm = MenuManager.inst;
        // The menu hides the fret numbers, and they return when it closes.
        Cmd("send MenuManager OpenMenu");
        Assert.False(GameObject.Find("ChartFretNumber"));
        Cmd("send MenuManager CloseMenu");
        Assert.True(GameObject.Find("ChartFretNumber"));
        // Layout 1 splits the screen: KamerSag turns on, the main camera's rect moves to x 0.5,
        // the chord name replaces the fret numbers, and the first layout button dims.
        Cmd("send LayoutButton1 Active");
        Assert.True(mm.KamerSag.enabled);
        Assert.True(GameObject.Find("ChordName") && !GameObject.Find("ChartFretNumber"));
        Assert.Equal(new Rect(0.5f, 0, 1, 1), mm.Kamer.rect);
        Assert.Equal(new Color32(81, 81, 81, 255), (Color32)mm.LayoutButs[0].Spr.color);

        // Left-handed, SagSol is −1, ThreeDstuff is mirrored to x scale −10, and the main camera
        // moves to x −0.5.
        Cmd("send MenuManager LeftRight 1");
        Cmd("send LayoutButton1 Active");
        Assert.Equal(-1, mm.SagSol);
        Assert.Equal(-10, mm.ThreeDstuff.localScale.x);
        Assert.Equal(new Rect(-0.5f, 0, 1, 1), mm.Kamer.rect);

        // Layout 2 uses one full-screen camera at ideal distance 14.28, with no chord name.
        Cmd("send LayoutButton2 Active");
        Assert.False(GameObject.Find("ChordName") || mm.KamerSag.enabled);
        Assert.Equal(new Rect(0, 0, 1, 1), mm.Kamer.rect);
        Assert.Equal(14.28f, mm.Dist.idealDistance);

        // The top view pitches the camera to 115, and toggling again returns it to 0.
        Cmd("send MenuManager UstCamToog");
        Assert.True(mm.isUstCam);
        Assert.Equal(115, mm.Dist.idealPitch);
        Cmd("send MenuManager UstCamToog");
        Assert.Equal(0, mm.Dist.idealPitch);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Views_GestureMaskDropsTouchesBelowTheBandAndOnlyTheCameraOfTheTouchedHalfTurns()
    {
        Start(8);
        // A drag in layout 0 turns only the enabled main camera; the split view then sets the right one's yaw.
        Cmd("drag - 400 800 500 800");
        Cmd("send LayoutButton1 Active");
        Assert.EndsWith("yaw=171.00", Cmd("show RightCamera"));
        string main = Cmd("show MainCamera"), right = Cmd("show RightCamera");
        // A drag at y 100 lies below the band and turns neither camera.
        Cmd("drag - 400 100 500 100");
        Assert.Equal(main + right, Cmd("show MainCamera") + Cmd("show RightCamera"));

        // Right hand: the left half turns the right camera, the right half the main one, up to its maxYaw.
        Cmd("drag - 400 800 500 800");
        // In the split view a 100-pixel drag on the left half turns the right camera 50 degrees,
        // from 171 to 221, while the main camera keeps its drag and pinch recognisers off.
        Assert.EndsWith("rect=(-0.50, 0.00, 1.00, 1.00) yaw=221.00", Cmd("show RightCamera"));
        Assert.EndsWith("rect=(0.50, 0.00, 1.00, 1.00) yaw=202.10 off=DragRecognizer,PinchRecognizer", Cmd("show MainCamera"));
        // A drag on the right half turns the main camera only until it reaches its limit of 245.
        Cmd("drag - 1400 800 1500 800");
        Assert.EndsWith("yaw=245.00", Cmd("show MainCamera"));

        // Left hand: the left half turns the main camera; in the top view, the right one, within -30..30.
        Cmd("send MenuManager LeftRight 1");
        Cmd("send LayoutButton1 Active");
        Cmd("drag - 400 800 300 800");
        Assert.EndsWith("rect=(-0.50, 0.00, 1.00, 1.00) yaw=152.10", Cmd("show MainCamera"));
        Cmd("send MenuManager UstCamToog");
        Cmd("drag - 400 800 500 800");
        // In the top view the right camera is held at −30, and the main camera stays at yaw 0.
        Assert.EndsWith("yaw=-30.00", Cmd("show RightCamera"));
        Assert.EndsWith("yaw=0.00 off=DragRecognizer,PinchRecognizer", Cmd("show MainCamera"));

        // One camera: only its left half is taken.
        Cmd("send LayoutButton0 Active");
        main = Cmd("show MainCamera");
        // With one camera, a drag that starts at x 1500, in the right half, is ignored.
        Cmd("drag - 1500 800 1600 800");
        Assert.Equal(main, Cmd("show MainCamera"));
    }

    [Fact]
    public void Views_KeyHMovesTheCameraTargetToTheHand()
    {
        Start(8);
        CamEngine cam = CamEngine.inst;
        // After 1.5 s of key H, the target sits above the hand's position, raised by Sinav.
        cam.ElDum.position = new Vector3(3, 1, 0);
        Cmd("key H");
        Run(1.5f);
        Assert.Equal(new Vector3(3, 1 + cam.Sinav, 0), cam.CamTar.position);
    }
}
