/*
 * Builds the song screens. A PGFileManager gets an examples window and a hidden my-songs window,
 * two tabs that switch between them, a save dialog with a name input, the example preset names
 * with their descriptions, and a song item template. A SongsManager then gets its button container
 * and an example button template. The tabs take their colours from menu, so Core must run first.
 */
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// exampleNames and exampleInfos are parallel lists of 16 entries each: entry i of one
    /// describes entry i of the other. They are added to OrnekPresets and OrnekPresetInfo in the
    /// same order, so their indexes stay matched.
    /// </summary>
    static readonly string[] exampleNames = { "Pop in G", "Blues in A", "Fifties in C", "Minor pop in Am", "Jazz ii-V-I", "Andalusian cadence", "Blues in E", "Canon in D", "Sus chords in D", "Folk in G", "Minor blues in Am", "Barre pop in Bm", "Circle in C", "Barre chords in F#", "Ragtime", "Pop in C" };
    static readonly string[] exampleInfos = { "I-V-vi-IV: G D Em C", "12-bar blues: A7 D7 E7", "I-vi-IV-V: C Am F G", "i-VI-III-VII: Am F C G", "Dm7 G7 Cmaj7", "Am G F E", "12-bar blues: E7 A7 B7", "D A Bm F#m G D G A", "D Dsus4 D Dsus2", "I-IV-V-I: G C D G", "Am Dm Am E7", "vi-IV-I-V: Bm G D A", "Am7 Dm7 G7 Cmaj7", "F# D#m B C#", "E7 A7 D7 G", "I-V-vi-IV: C G Am F" };

    /// <summary>The song lists (examples and my songs), the save dialog, the example song buttons.</summary>
    static void Songs()
    {
        PGFileManager files = Add<PGFileManager>("PGFileManager");
        files.Window_Example = Obj("ExamplesWindow", files);
        files.Window_MySongs = Obj("MySongsWindow", files, false);
        files.Content_Example = Obj("ExamplesContent", files.Window_Example.transform).transform;
        files.Content_MySongs = Obj("MySongsContent", files.Window_MySongs.transform).transform;
        files.scroll_Example = Add<tk2dUIScrollableArea>("ExamplesScroll", files.Window_Example.transform);
        files.scroll_MySongs = Add<tk2dUIScrollableArea>("MySongsScroll", files.Window_MySongs.transform);
        // The order of Pages matches the tab IDs: 0 is examples and 1 is my songs.
        files.Pages = new[] { files.Window_Example, files.Window_MySongs };
        files.Buts = Many<ButonChange>("SongTab", 2, files, (b, i) =>
        {
            b.ID = i;
            // Tab 0 shows the EXAMPLES caption and tab 1 the MYSONGS caption, both localized.
            b.State1_Text = Localized("SongTabText" + i, b, i == 0 ? "EXAMPLES" : "MYSONGS");
            b.AktifSpriteColor = menu.ButColorAkt; b.PasifSpriteColor = menu.ButColorPas;
            b.AktifTextColor = Color.white; b.PasifTextColor = menu.ButColorPas_Text;
        });
        // The song load button starts hidden.
        files.SongEkle = Obj("SongLoadButton", files, false);
        files.saveDialog = Add<PGSaveDialog>("SaveDialog", files, false);
        Localized("SaveCaption", files.saveDialog, "SONGNAME");
        files.saveDialog.inputText = TextInput("SongName", files.saveDialog);
        files.OrnekPresets.AddRange(exampleNames);
        files.OrnekPresetInfo.AddRange(exampleInfos);
        // A song item template with its name, date and background. Its delete button starts
        // hidden, and the template goes to pfMySongItem.
        GameObject item = Prefab("SongItem");
        PGSongItem song = item.AddComponent<PGSongItem>();
        song.tmName = Label("SongItemName", item.transform);
        song.tmDate = Label("SongItemDate", item.transform);
        song.sprite = Add<tk2dSprite>("SongItemBack", item.transform);
        song.DelBut = Obj("SongItemDelete", item.transform, false);
        files.pfMySongItem = item;

        // The example button template is built the same way, with a hidden delete button, and is
        // stored as SongBut.
        SongsManager songs = Add<SongsManager>("SongsManager");
        songs.Cont = Obj("ExampleButtons", songs).transform;
        songs.YuklePaylas = Obj("ExampleLoadShare", songs, false);
        GameObject button = Prefab("ExampleButton");
        SongsExamples example = button.AddComponent<SongsExamples>();
        example.Isim = Label("ExampleButtonName", button.transform);
        example.Buton = Add<tk2dSlicedSprite>("ExampleButtonBack", button.transform);
        example.DelBut = Obj("ExampleButtonDelete", button.transform, false);
        songs.SongBut = button;
    }
}
