/*
 * Drives small scene parts through the SceneTest harness: each test starts a scene or builds
 * objects, sends named commands through Cmd, advances scene time with Run, and then asserts on
 * positions, colours, texts and World.Errors. The MIDI song view is fed JSON from a file or a
 * string. The dot, nav, anchor, snap and platform parts are built with Make, so their fields are
 * set before they wake. UniPlatformVariables and PGUtils are checked as plain calls with no scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class PartsTests : SceneTest
{
    /// <summary>
    /// One note reused by several songs: md 64 at t 0, which the view names E4 under standard MIDI
    /// numbering.
    /// </summary>
    const string Note = "{\"md\":64,\"t\":0,\"d\":0.5,\"pl\":1,\"fr\":0,\"s\":0}";

    /// <summary>A part built inactive, wired, then woken, as a scene object is.</summary>
    static T Make<T>(string name, Action<T> init) where T : Component
    {
        GameObject g = new GameObject(name);
        // Unity defers Awake until the object is active, so keeping it inactive lets init set the
        // fields the component reads when SetActive(true) wakes it.
        g.SetActive(false);
        T c = g.AddComponent<T>();
        init(c);
        g.SetActive(true);
        return c;
    }

    [Fact]
    public void MidiSongView_LoadFromFileShowsTheNotesRestartScrollsThemAndTheSliderSetsTheSpeed()
    {
        string song = Path.Combine(DataPath, "song.json");
        File.WriteAllText(song, "{\"bpm\":100,\"tracks\":[[" + Note + ",{\"md\":67,\"t\":1,\"d\":0.5,\"pl\":2,\"fr\":3,\"s\":1}],[{\"md\":40,\"t\":0,\"d\":1,\"pl\":0,\"fr\":0,\"s\":5}]]}");
        Server();
        Start(1);
        PGMidiJsonManager m = PGMidiJsonManager.inst;
        Cmd("send PGMidiJsonManager LoadFromFile " + song);

        // Children come in creation order: the two first-track notes, then the second track's
        // single note.
        Transform[] notes = Enumerable.Range(0, m.Container.childCount).Select(m.Container.GetChild).ToArray();
        // x follows each note's t (0 and 1), and the second track's note sits at y 0.66.
        Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0.66f, 0) }, notes.Select(n => n.localPosition));
        // The second track's note is created but not drawn.
        Assert.False(notes[2].GetComponent<Renderer>().enabled);
        Assert.Equal(new[] { "E4", "G4" }, m.Tracks[0].Notes.Select(n => n.Name));
        Assert.Equal(100, m.BPM);

        Cmd("send PGMidiJsonManager RestartCurrentSong");
        Run(2);
        // The container starts at x 0.5 and moves left by BPM × 0.5 / 120 units a second: 100 ×
        // 0.5 / 120 ≈ 0.4167, times 2 + 1/60 s ≈ 0.840, leaves x ≈ −0.340. Restarting keeps all
        // three notes.
        Assert.Equal(0.5f - 100 * 0.5f / 120 * (2 + 1 / 60f), m.Container.localPosition.x, 3);
        Assert.Equal(3, m.Container.childCount);

        // A slider value of 0.83 gives a speed of 0.8; Editor_ResetSpeed brings it back to 0.5 and
        // writes that figure into tmSpeed.
        m.speedSlider.Value = 0.83f;
        Assert.Equal(0.8f, m.speed);
        Cmd("send PGMidiJsonManager Editor_ResetSpeed");
        Assert.Equal(0.5f, m.speed);
        Assert.Equal("0.5", m.tmSpeed.text);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void MidiJStringReplacesTheShownNotesKeepingAnUnsentBpmAndAMissingFileLeavesThem()
    {
        Start(1);
        PGMidiJsonManager m = PGMidiJsonManager.inst;
        // The first string sets BPM 90 with two notes; the second has no bpm and one note.
        Cmd("send PGMidiJsonManager LoadFromJString {\"bpm\":90,\"tracks\":[[" + Note + "," + Note + "]]}");
        Cmd("send PGMidiJsonManager LoadFromJString {\"tracks\":[[" + Note + "]]}");
        // The second load replaces the two notes rather than adding to them, and the absent bpm
        // leaves 90 in place.
        Assert.Equal(1, m.Container.childCount);
        Assert.Equal(90, m.BPM);
        Cmd("send PGMidiJsonManager RestartCurrentSong");
        Run(1);
        Assert.Equal(1, m.Container.childCount);
        // A second of playback moves the container left of its 0.5 start.
        Assert.True(m.Container.localPosition.x < 0.5f);
        Assert.Empty(World.Errors);

        // A path that does not exist reports an error containing FileNotFound and leaves the
        // loaded note in place.
        Cmd("send PGMidiJsonManager LoadFromFile " + Path.Combine(DataPath, "none.json"));
        Assert.Equal(1, m.Container.childCount);
        Assert.Contains(World.Errors, e => e.Contains("FileNotFound"));
    }

    [Fact]
    public void SmallParts_PageDotsNavDotsNoteClipsAndHintFadesWorkInTheScene()
    {
        Server();
        Start(8);
        // The orbit hint starts fully opaque; later in the test it fades to zero and its Hints
        // object is removed.
        Assert.Equal(1, GameObject.Find("OrbitHintText").GetComponent<TextMeshPro>().color.a);

        // The dot prefab gets a PGDot whose tk2d sprite the container tints.
        GameObject dot = Scenes.Prefab("PageDot");
        dot.AddComponent<PGDot>().sprite = Scenes.Add<tk2dSprite>("PageDotSprite", dot.transform);
        PGTransformContainer c = Make<PGTransformContainer>("PGTransformContainer", x => { x.pfItem = dot; x.ContainerParent = x.transform;
            x.Color_DotNormal = new Color32(128, 128, 128, 255); x.Color_DotActive = new Color32(255, 195, 68, 255); });
        // Sizing to 4 twice reuses the dots already made, so the first dot stays the same object.
        Cmd("send PGTransformContainer SetContainerSize 4");
        PGDot first = c.Container[0];
        Cmd("send PGTransformContainer SetContainerSize 4");
        Cmd("send PGTransformContainer Activate 2");
        Assert.Same(first, c.Container[0]);
        // Dots are 0.5 apart and centred on zero: dot i of n sits at (i − (n − 1)/2) × 0.5, so
        // four dots give −0.75 to 0.75 and three give −0.5, 0 and 0.5.
        Assert.Equal(new[] { -0.75f, -0.25f, 0.25f, 0.75f }, c.Container.Select(d => (float)Math.Round(d.transform.localPosition.x, 3)));
        // After Activate 2 the first dot stands at scale 1.2, and the second dot's red is near the
        // active colour's 255; 1.1 s later its tint is back to Color_DotNormal.
        Assert.Equal(1.2f, first.transform.localScale.x);
        Assert.True(c.Container[1].sprite.color.r > 0.95f);
        Run(1.1f);
        Assert.Equal(c.Color_DotNormal, c.Container[1].sprite.color);
        Cmd("send PGTransformContainer SetContainerSize 3");
        Assert.Equal(new[] { -0.5f, 0, 0.5f }, c.Container.Select(d => (float)Math.Round(d.transform.localPosition.x, 3)));

        // Three nav dots, each given a TextMeshPro that the indicator colours.
        PGNavIndicator nav = Make<PGNavIndicator>("PGNavIndicator", x => x.NavItems.AddRange(Scenes.Many<PGNavIndicatorItem>("NavDot", 3, x, (d, i) => d.tmDot = d.gameObject.AddComponent<TextMeshPro>())));
        tk2dUIScrollableArea pages = new GameObject("Pages").AddComponent<tk2dUIScrollableArea>();
        pages.contentContainer = new GameObject("PagesContent");
        // ScrollOnChange reads the content's x, first at −13 and then at −30; 0.6 s later the
        // third dot carries ButColorAkt and the first ButColorPas.
        pages.contentContainer.transform.localPosition = new Vector3(-13, 0, 0);
        Cmd("send PGNavIndicator ScrollOnChange Pages");
        pages.contentContainer.transform.localPosition = new Vector3(-30, 0, 0);
        Cmd("send PGNavIndicator ScrollOnChange Pages");
        Run(0.6f);
        // Colours are compared by their formatted text rather than as exact floats.
        Assert.Equal(((Color)MenuManager.inst.ButColorAkt).ToString(), nav.NavItems[2].tmDot.color.ToString());
        Assert.Equal(((Color)MenuManager.inst.ButColorPas).ToString(), nav.NavItems[0].tmDot.color.ToString());

        // NotaAta 2 loads the note clips, and the first ten sources hold each clip twice, in the
        // order Note12, Note11, Note14, Note21, Note3.
        Cmd("send AkorSes NotaAta 2");
        Assert.Equal(new[] { "Note12", "Note12", "Note11", "Note11", "Note14", "Note14", "Note21", "Note21", "Note3", "Note3" },
            AkorSes.inst.Sesler.Take(10).Select(s => s.clip.name));

        // By now the hint has faded to zero alpha, and two more seconds remove the Hints object.
        Run(1.5f);
        Assert.Equal(0, GameObject.Find("OrbitHintText").GetComponent<TextMeshPro>().color.a);
        Run(2);
        Assert.Null(GameObject.Find("Hints"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void UniPlatformVariablesGiveTheFirstFittingValueOfTheFirstItemOfThatName()
    {
        // Two items share the name Url; lookups only ever consult the first.
        UniPlatformVariables v = new GameObject("UniPlatformVariables").AddComponent<UniPlatformVariables>();
        v.Keys.Add(new UPVariableItem { VariableName = "Url", VarItems = {
            new UPVariableBase { Platform = eUniPlatform.Android, Edition = eUniEdition.All, Value = "all" },
            new UPVariableBase { Platform = eUniPlatform.Android, Edition = eUniEdition.Free, Value = "free" },
            new UPVariableBase { Platform = eUniPlatform.iOS, Edition = eUniEdition.Paid, Value = "ios" } } });
        v.Keys.Add(new UPVariableItem { VariableName = "Url", VarItems = { new UPVariableBase { Platform = eUniPlatform.iOS, Edition = eUniEdition.Free, Value = "second" } } });

        // Android/Free matches the first entry, whose edition All fits any edition, before the
        // Free entry is reached.
        Assert.Equal("all", v.GetValue("Url", eUniPlatform.Android, eUniEdition.Free));
        // Asking with edition All takes the iOS Paid entry, so All on the request side also fits
        // any edition.
        Assert.Equal("ios", v.GetValue("Url", eUniPlatform.iOS, eUniEdition.All));
        // The first item has no iOS/Free entry and the second Url item is not searched, so the
        // answer is empty, the same as for a name that has no item.
        Assert.Equal("", v.GetValue("Url", eUniPlatform.iOS, eUniEdition.Free));
        Assert.Equal("", v.GetValue("Other", eUniPlatform.Android, eUniEdition.Free));
        // SetPlatform stores the pair that the one-argument GetValue<string> uses.
        v.SetPlatform(eUniPlatform.iOS, eUniEdition.Paid);
        Assert.Equal("ios", v.GetValue<string>("Url"));
    }

    [Fact]
    public void PGUtilsPackDesAndXorUndoThemselvesAndMakeRandomAndListStrings()
    {
        // Pack gives a fixed text for a fixed input, and UnPack restores non-ASCII characters.
        Assert.Equal("rlWuVwbksD==", PGUtils.Pack("{\"a\":1}"));
        Assert.Equal("çok", PGUtils.UnPack(PGUtils.Pack("çok")));
        // EnDecrypt is its own inverse: applying it to its output gives the input back.
        Assert.Equal("./", PGUtils.EnDecrypt("A@"));
        Assert.Equal("A@", PGUtils.EnDecrypt("./"));
        // Two encryptions of the same text and key differ, yet each decrypts back to 42; an empty
        // key or an empty ciphertext yields the empty string.
        string des = PGUtils.DES_Encrypt("42", "key");
        Assert.NotEqual(des, PGUtils.DES_Encrypt("42", "key"));
        Assert.Equal("42", PGUtils.DES_Decrypt(des, "key"));
        Assert.Equal("", PGUtils.DES_Encrypt("42", ""));
        Assert.Equal("", PGUtils.DES_Decrypt("", "key"));

        Assert.Matches("^[A-Za-z0-9]{10}$", PGUtils.GetRandomAllAlphaNumerics());
        // Six characters drawn from the digits and A–E.
        Assert.Matches("^[A-E0-9]{6}$", PGUtils.GetRandomHexNumber(6));
        Assert.Equal("1;2;3", new List<int> { 1, 2, 3 }.ToSemiColonString());
        Assert.Equal("a,b", new[] { "a", "b" }.ToCommaString());
        Assert.Equal("", new int[0].ToCommaString());
        // SetHighlight wraps the character at the given index in a color tag; index 3 is past the
        // end of abc, so the text comes back unchanged.
        Assert.Equal("a<color=red>b</color>c", "abc".SetHighlight("red", 1));
        Assert.Equal("abc", "abc".SetHighlight("red", 3));
    }

    [Fact]
    public void AnchorSitsBetweenItsTwoReferencesPlusTheOffset()
    {
        // Both references have no parent, so their local and world positions coincide.
        Transform a = new GameObject("A").transform, b = new GameObject("B").transform;
        a.localPosition = new Vector3(2, 1, 0);
        b.localPosition = new Vector3(6, 5, 0);
        PGTransformAnchor anchor = Make<PGTransformAnchor>("Anchor", x => { x.Transform1 = a; x.Transform2 = b; x.Anchor = ePGAnchorType.XAndY; x.offset = new Vector2(0.5f, 0); x.SetZ = true; x.Z = -1; });
        World.Step();
        // The midpoint of (2,1) and (6,5) is (4,3); the 0.5 offset gives x 4.5, and SetZ forces z
        // to −1.
        Assert.Equal(new Vector3(4.5f, 3, -1), anchor.transform.localPosition);

        // Now in world space and along y only: b rises to y 9, so the midpoint of 1 and 9 gives y
        // 5, and z stays −1.
        anchor.LocalPosition = false;
        anchor.Anchor = ePGAnchorType.Y_Only;
        b.position = new Vector3(6, 9, 0);
        anchor.UpdateTransform();
        Assert.Equal(new Vector3(5, 5, -1), anchor.transform.position);
        // With Transform2 null, UpdateTransform leaves the anchor where it was.
        anchor.Transform2 = null;
        anchor.UpdateTransform();
        Assert.Equal(new Vector3(5, 5, -1), anchor.transform.position);
    }

    [Fact]
    public void ScrollSnapsWaitForTheSwipeToEndThenSnapToTheirStep()
    {
        tk2dUIScrollableArea area = new GameObject("Area").AddComponent<tk2dUIScrollableArea>();
        PGScrollSnap pages = Make<PGScrollSnap>("Pages", s => s.scroll = area);
        ContentSnap list = Make<ContentSnap>("List", s => s.sa = area);
        pages.transform.localPosition = new Vector3(14, 3, 0);
        list.transform.localPosition = new Vector3(0, 1.3f, 0);
        // While a swipe is in progress neither snap moves, even after a full second.
        area.isSwipeScrollingInProgress = true;
        Run(1);
        Assert.Equal(new Vector3(14, 3, 0), pages.transform.localPosition);
        Assert.Equal(1.3f, list.transform.localPosition.y);

        // Once the swipe ends both snap within two seconds: the pages from (14,3,0) to
        // (12,0,−0.1), and the list from y 1.3 to 1.6.
        area.isSwipeScrollingInProgress = false;
        Run(2);
        Assert.Equal(new Vector3(12, 0, -0.1f), pages.transform.localPosition);
        Assert.Equal(1.6f, list.transform.localPosition.y, 4);
    }

    [Fact]
    public void PlatformPartsActForAndroidAndAFadeCanStartOnAwake()
    {
        bool ran = false;
        // The Android action does not run while the object wakes; it has run by the end of
        // Run(1.1).
        Make<PGPlatformAction>("Action", p => { p.Action_Android = new UnityEvent(); p.Action_Android.AddListener(() => ran = true); });
        GameObject ios = new GameObject("Ios"), android = new GameObject("Android");
        // Under Android the toggle turns the Android object on and the other one off, and
        // PGPlatformDisableGO switches off its own object.
        Make<PGPlatformToggle>("Toggle", t => { t.Platform1 = RuntimePlatform.OSXEditor; t.m_GameObject1 = ios; t.Platform2 = RuntimePlatform.Android; t.m_GameObject2 = android; });
        PGPlatformDisableGO off = Make<PGPlatformDisableGO>("Off", d => d.Platform = RuntimePlatform.Android);
        tk2dSprite sprite = new GameObject("Sprite").AddComponent<tk2dSprite>();
        // StartOnAwake begins the fade on the tk2d sprite at once; after 1.1 s its alpha has
        // reached MaxAlpha 0.5.
        Make<PGSetAlpha>("Fade", f => { f.compType = eCompType.TK2D; f.Comp = sprite; f.StartOnAwake = true; f.MaxAlpha = 0.5f; });
        Assert.False(ran);
        Run(1.1f);

        Assert.True(ran);
        Assert.False(ios.activeSelf);
        Assert.True(android.activeSelf);
        Assert.False(off.gameObject.activeSelf);
        Assert.Equal(0.5f, sprite.color.a);
    }
}
