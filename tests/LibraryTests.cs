/*
 * Tests the chord library chart, driven by selector triggers: a note with Ntrig, a type with NExt,
 * a variant with NVar. Find searches every object, inactive ones included. At returns world
 * positions, so finger and barre markers are compared with the fretboard grid points they sit on.
 * Shown uses activeInHierarchy, so a child counts as hidden when a parent is hidden.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class LibraryTests : SceneTest
{
    static GameObject Find(string name) { return World.AllObjects.First(g => g.name == name); }
    static string Text(string name) { return Find(name).GetComponent<TextMeshPro>().text; }
    static Vector3 At(string name) { return Find(name).transform.position; }
    static bool Shown(string name) { return Find(name).activeInHierarchy; }

    [Fact]
    public void ChordLibrary_SelectorsDrawCMajorVariant1WithFingersOpenAndMutedStrings()
    {
        Server();
        Start(8);
        Assert.False(Shown("LibraryFinger1"));
        Cmd("trigger LibraryNote0 Ntrig");
        Cmd("trigger LibraryType0 NExt");
        Cmd("trigger LibraryVariantSelect1 NVar");

        // x,3,2,0,1,0 with fingers 3,2,1
        Assert.Equal("C", Text("LibraryChordName"));
        // The fret code texts run from index 0 to 5, and only open and muted strings show a mark.
        Assert.Equal(new[] { "x", "", "", "0", "", "0" }, Enumerable.Range(0, 6).Select(s => Text("LibraryFretCodeText" + s)));
        Assert.Equal(At("LibraryString4Fret0"), At("LibraryFinger1"));
        Assert.Equal(At("LibraryString2Fret1"), At("LibraryFinger2"));
        Assert.Equal(At("LibraryString1Fret2"), At("LibraryFinger3"));
        Assert.False(Shown("LibraryFinger4"));
        Assert.True(Shown("LibraryNut"));
        Assert.Equal("", Text("LibraryFirstFret"));
        Assert.False(Shown("LibraryBarre1"));
        // Only variants 1 to 3 are shown, so C major has three variants here.
        Assert.Equal(new[] { true, true, true, false }, Enumerable.Range(1, 4).Select(v => Shown("LibraryVariant" + v)));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void ChordLibrary_BarreChordDrawsBarre1AtItsFretAndTheNextChartHidesIt()
    {
        Start(8);
        Cmd("trigger LibraryNote0 Ntrig");
        Cmd("trigger LibraryType0 NExt");
        Cmd("trigger LibraryVariantSelect2 NVar");

        // x,3,5,5,5,3 with fingers 1,2,3,4,1 from fret 3: finger 1 bars strings 1 to 5 on the chart's first row
        Assert.True(Shown("LibraryBarre1"));
        Assert.False(Shown("LibraryBarre2"));
        Assert.Equal(At("LibraryString1Fret0"), At("LibraryBarre1"));
        // The barre starts and ends on grid points of the first row, and its body width is 244.
        Assert.Equal(At("LibraryString5Fret0"), At("LibraryBarre1End"));
        Assert.Equal("1", Text("LibraryBarre1Finger"));
        Assert.Equal(244f, Find("LibraryBarre1Body").GetComponent<tk2dSlicedSprite>().dimensions.x);
        Assert.False(Shown("LibraryFinger1"));
        Assert.Equal(At("LibraryString2Fret2"), At("LibraryFinger2"));
        Assert.Equal(At("LibraryString4Fret2"), At("LibraryFinger4"));
        Assert.Equal("3", Text("LibraryFirstFret"));
        // With the chart starting at fret 3, the first-fret label shows 3 and the nut is hidden.
        Assert.False(Shown("LibraryNut"));

        Cmd("trigger LibraryVariantSelect1 NVar");
        Assert.False(Shown("LibraryBarre1"));
        // Drawing a chart with no barre hides the barre and its container.
        Assert.False(Shown("LibraryBarres"));
        Assert.True(Shown("LibraryNut"));
    }

    [Fact]
    public void ChordLibrary_SharpNoteAndTypeKeepTheVariantWithinTheNewChordsCount()
    {
        Start(8);
        Cmd("trigger LibraryNote0 Ntrig");
        Cmd("trigger LibraryVariantSelect3 NVar");
        Cmd("trigger LibraryNote1 Ntrig");

        // C♯ has two variants: the third falls back to the second, 9,11,11,10,9,9 from fret 9
        Assert.Equal("C{", Text("LibraryChordName"));
        Assert.Equal("9", Text("LibraryFirstFret"));
        // Variant 3 is hidden for this note, and the chart falls back to the second variant.
        Assert.False(Shown("LibraryVariant3"));

        Cmd("trigger LibraryType1 NExt");
        Assert.Equal("C{m", Text("LibraryChordName"));
        Cmd("trigger LibraryNote2 NVar");
        // Triggering a note selector with the NVar tag changes nothing, so a note selector only
        // reacts to Ntrig.
        Assert.Equal("C{m", Text("LibraryChordName"));
    }
}
