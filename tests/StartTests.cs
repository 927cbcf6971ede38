/*
 * Checks the first start: after the splash, the Main level shows the Example16 timeline C G Am F,
 * loads the lessons and chord database, creates the MySongs folder and fades the orbit hint in,
 * with the menu closed.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void Start_SplashLoadsMainThatShowsTheHandWithExample16AndTheHintsFadingInAfterTheIntro()
    {
        Server();
        Start(6);
        Assert.Equal(0, GameObject.Find("OrbitHintText").GetComponent<TMPro.TextMeshPro>().color.a);
        Run(2);

        Assert.Equal("Main", World.LoadedLevel);
        Assert.Equal(new[] { "C", "G", "Am", "F" }, MenuManager.inst.TimelineChrds.Select(m => m.ChrdName.text));
        Assert.Equal(25, MenuManager.inst.Lessons.Count);
        // Each of the 25 lessons needs at least four distinct Sorular ids, all within 0 to 95.
        Assert.All(MenuManager.inst.Lessons, l => Assert.True(l.Sorular.Distinct().Count() >= 4 && l.Sorular.All(id => id >= 0 && id < 96)));
        Assert.True(PGChordDB.inst.Chords.ContainsKey("C"));
        Assert.True(Directory.Exists(Path.Combine(DataPath, "MySongs")));
        Assert.False(GameObject.Find("Logo"));
        Assert.Equal(1, GameObject.Find("OrbitHintText").GetComponent<TMPro.TextMeshPro>().color.a);
        Assert.False(GameObject.Find("Menu") || MenuManager.inst.MenuAcik);
        Assert.Empty(World.Errors);
    }
}
