/*
 * Drives the settings toggles and the language menu through Cmd strings, checking each change on
 * screen, in PlayerPrefs and after a second Start, with the device language taken from the
 * UNITY_SYSTEM_LANGUAGE variable. The last test checks every localization file against the English
 * keys and against the keys the source asks for.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using Xunit;

public class SettingsTests : SceneTest
{
    static string Text(string name) { return GameObject.Find(name).GetComponent<TextMeshPro>().text; }

    public override void Dispose()
    {
        // Cleared before the base teardown because the language test sets it for the whole
        // process, and a leftover German value would change later tests.
        Environment.SetEnvironmentVariable("UNITY_SYSTEM_LANGUAGE", null);
        base.Dispose();
    }

    [Fact]
    public void Settings_TogglesSetHandNoteNamesArpeggioAndDarkModeWhichAreSavedOnCloseAndAppliedAtTheNextStart()
    {
        Server();
        Start(8);
        Cmd("send MenuManager OpenMenu");
        Cmd("send Settings OpenSettings");
        Assert.False(MenuManager.inst.Menu.activeSelf);
        // Toggle1 is pressed twice, so its saved NotTip value is 2 while LeRi and DarkMode are 1.
        foreach (string t in new[] { "Toggle0", "Toggle1", "Toggle1", "Toggle2", "Toggle3" }) Cmd("send " + t + " ToogleYap");

        Assert.Equal(-10, MenuManager.inst.ThreeDstuff.localScale.x);
        Assert.Equal("Ti<size=+3></size>", Text("WheelNoteName11"));
        Assert.True(MenuManager.inst.Arpejs.gameObject.activeSelf);
        Assert.Equal(Color.white, Engine.inst.Name.color);
        Cmd("send Settings CloseSettings");
        Assert.True(MenuManager.inst.Menu.activeSelf);
        Assert.False(Settings.inst.SettingsWin.activeSelf);
        // StrArp has no key read here and is checked only after the restart.
        Assert.Equal(new[] { 1, 2, 1 }, new[] { "LeRi", "NotTip", "DarkMode" }.Select(k => PlayerPrefs.GetInt(k)));
        Cmd("send MenuManager CloseMenu");

        // The second Start must restore every toggle, including the Toog[1] label and the Toog[3]
        // icon.
        Start(8);
        Assert.Equal(new[] { 1, 2, 1, 1 }, new[] { Settings.inst.LeRi, Settings.inst.NotTip, Settings.inst.StrArp, Settings.inst.darkMode });
        Assert.Equal(-10, MenuManager.inst.ThreeDstuff.localScale.x);
        Assert.Equal("Do Re Mi (Ti)", Settings.inst.Toog[1].Konu.text);
        Assert.Equal("Ti<size=+3></size>", Text("WheelNoteName11"));
        Assert.True(Settings.inst.Toog[3].Icon1[1].activeSelf);
        Assert.Equal(Color.white, Engine.inst.Name.color);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void TogglesAreIgnoredWhileTheHandIsNotReady()
    {
        Server();
        Start(8);
        // With Ahazir false the toggle must change neither darkMode nor the name color.
        Engine.inst.Ahazir = false;
        Cmd("send Toggle3 ToogleYap");
        Assert.Equal(0, Settings.inst.darkMode);
        Assert.Equal(new Color32(7, 7, 7, 255), (Color32)Engine.inst.Name.color);
    }

    [Fact]
    public void Language_SetLangLocalSwitchesToTheDeviceLanguageRelabelsAndTheChoiceIsKept()
    {
        // Set before Server and Start so the run begins with German; Dispose clears it.
        Environment.SetEnvironmentVariable("UNITY_SYSTEM_LANGUAGE", "German");
        Server();
        Start(8);
        Cmd("send MenuManager OpenMenu");
        Assert.True(MenuManager.inst.LangParent.activeSelf);
        Assert.Equal("English", Text("SelectedLanguage"));
        Assert.Equal("Menu", Text("MenuTitle"));

        Cmd("send MenuManager SetLangLocal");
        Assert.Equal("Deutsch", Text("SelectedLanguage"));
        Assert.Equal("Menü", Text("MenuTitle"));
        Assert.Equal("German", PlayerPrefs.GetString("Lang"));

        Start(8);
        Cmd("send MenuManager OpenMenu");
        Assert.Equal("Menü", Text("MenuTitle"));
        Assert.Equal("Deutsch", Text("SelectedLanguage"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void AnEnglishDeviceHidesTheLanguageButtonAndIgnoresASavedLanguage()
    {
        // With no language variable set, a saved German choice must not switch the menu.
        PlayerPrefs.SetString("Lang", "German");
        PlayerPrefs.Save();
        Server();
        Start(8);
        Cmd("send MenuManager OpenMenu");
        Assert.False(MenuManager.inst.LangParent.activeSelf);
        Assert.Equal("Menu", Text("MenuTitle"));
    }

    [Fact]
    public void EveryLanguageFileHoldsTheEnglishKeysAndEveryKeyTheCodeAsksFor()
    {
        PGLocalization loc = new GameObject("PGLocalization").AddComponent<PGLocalization>();
        // Switches loc to each language and reloads its definitions; sorting removes file order,
        // so every language must have exactly the English key set, no more and no fewer.
        Func<eLanguage, string[]> keys = l => { loc.CurrentLang = l; loc.LoadLangDefs(); return loc.LangDefs.Keys.OrderBy(k => k).ToArray(); };
        string[] english = keys(eLanguage.English);
        foreach (eLanguage l in Enum.GetValues(typeof(eLanguage)))
            Assert.Equal(english, keys(l));

        // Here returns this file's path at compile time, so src is found beside the tests folder
        // whatever the working directory.
        string src = Path.Combine(Path.GetDirectoryName(Here()), "..", "src");
        // Group 2 is the literal key of each GetString call on _L or PGLocalization.inst; keys
        // built at run time are not seen.
        var asked = Directory.GetFiles(src, "*.cs").SelectMany(f => Regex.Matches(File.ReadAllText(f), @"(_L|PGLocalization\.inst)\.GetString\(""(\w+)""\)").Select(m => m.Groups[2].Value));
        // Keeps the next check from passing on an empty set if the pattern stops matching.
        Assert.NotEmpty(asked);
        Assert.Empty(asked.Except(english));
    }

    static string Here([CallerFilePath] string path = "") { return path; }
}
