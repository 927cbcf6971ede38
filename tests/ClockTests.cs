/*
 * Tests the timing and command primitives the scripts rely on: Run advances simulated seconds,
 * timed actions and slides finish on that clock, and the command player and Program.Main keep
 * going after bad object names.
 */
using UnityEngine;
using Xunit;

/// <summary>The engine's clock, messages and clones as the scripts rest on them.</summary>
public class ClockTests : SceneTest
{
    [Fact]
    public void TimedMethodRunsItsActionAfterTheDelayAndNotBefore()
    {
        Start();
        bool ran = false;
        PGTaskManager.inst.TimedMethod(0.5f, () => ran = true);
        // Run takes seconds: 0.45 is before the 0.5 delay and 0.55 is after it.
        Run(0.45f);
        Assert.False(ran);
        Run(0.1f);
        Assert.True(ran);
    }

    [Fact]
    public void SectionChangedShowsTheListAfterTheLoadingPause()
    {
        Start();
        PGFileManager files = PGFileManager.inst;
        files.SectionChanged(eSongItemOwner.Examples);
        Assert.True(files.goLoading.activeSelf);
        Assert.False(files.Window_Example.activeSelf);
        // The loading pause ends within 0.35 seconds, and the list then holds 16 entries.
        Run(0.35f);
        Assert.False(files.goLoading.activeSelf);
        Assert.True(files.Window_Example.activeSelf);
        Assert.Equal(16, files.Content_Example.childCount);
    }

    [Fact]
    public void OturtSlidesAChordBlockToItsPlaceInFourTenths()
    {
        Start();
        Move chord = MenuManager.inst.TimelineChrds[1];
        chord.Oturt(20, true);
        // Chord 1 starts at x 8; 0.2 seconds in it is partway to 20, and by 0.45 seconds it has
        // arrived.
        Run(0.2f);
        Assert.InRange(chord.transform.localPosition.x, 8.5f, 19.5f);
        Run(0.25f);
        Assert.Equal(20, chord.transform.localPosition.x, 3);
    }

    [Fact]
    public void PlayerCommandsPlayAChordAndShowTheScreen()
    {
        Server();
        Start();
        // wait commands advance the clock inside Cmd, so Cmd("show ...") returns the state after
        // the half-second wait.
        Cmd("wait 1");
        Cmd("send TimelineChord(Clone)#2 Basi");
        Cmd("wait 0.5");
        Assert.StartsWith("ChordName active=True text=Am ", Cmd("show ChordName"));
        Assert.Contains("ChartStringMark5: x", Cmd("dump"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void PlayerRun_AWrongNameIsPrintedAndTheNextCommandsRun()
    {
        string script = System.IO.Path.Combine(DataPath, "script.txt");
        System.IO.File.WriteAllText(script, "show Nothing\nsend Nothing X\nwait 1\nshow ChordName\n");
        // Main returns 0 even though two commands name objects that do not exist; both errors are
        // printed and the later commands still run.
        Assert.Equal(0, Program.Main(new[] { script }));
        Assert.Contains("no object named Nothing\nno object named Nothing\nChordName active=True", Output);
    }
}
