/*
 * Draws one row of a song list. Setup fills in the name and either the creation date or a
 * description. Select shows SongEkle, registers the row with PGFileManager and highlights it.
 * SetSelected swaps colours taken from MenuManager and shows the delete button only on a selected
 * row that is not an example. DeleteSong asks for confirmation before deleting, and Oturt moves
 * the row to its slot.
 */
using UnityEngine;
using TMPro;
using System;
using DG.Tweening;

public class PGSongItem : MonoBehaviour {

    public TextMeshPro tmName;
    public TextMeshPro tmDate;
    public bool isSelected;
    public tk2dBaseSprite sprite;
    public string fileName;
    public string Name;
    public string Date;
    public eSongItemOwner Owner;
    public bool isExample = false;
    public GameObject DelBut;
    public int arrayID;

    private static Action hz;

    public void SetSelected(bool val) {
        isSelected = val;
        // Colours flip on selection: a selected row has an ButColorAkt background with ButColorPas
        // text, and an unselected row has a ButColorPas background with ButColorPas_Text text.
        sprite.color = isSelected ? MenuManager.inst.ButColorAkt : MenuManager.inst.ButColorPas;
        tmName.color = isSelected ? MenuManager.inst.ButColorPas : MenuManager.inst.ButColorPas_Text;
        tmDate.color = isSelected ? MenuManager.inst.ButColorPas : MenuManager.inst.ButColorPas_Text;

        if (!isExample && isSelected)
            DelBut.SetActive(true);
        else
            DelBut.SetActive(false);
    }

    public void Select() {
        PGFileManager.inst.SongEkle.SetActive(true);
        PGFileManager.inst.SelectedItem(this);
        SetSelected(true);
    }

    public void NotSelect() {
        SetSelected(false);
    }

    public void Setup(string name, DateTime? creationTime, string fullname = "", bool mplayer = false, bool _isExample = false, string Desc = "") {

        // An empty fullname keeps the fileName the row already has.
        if (!string.IsNullOrEmpty(fullname))
            fileName = fullname;

        isExample = _isExample;

        // A user song's name goes through GetPrettyFileName and is cut with Clamp when it is
        // longer than 40 characters; an example's name is shown as given.
        if (!isExample) {
            Name = PGFileManager.inst.GetPrettyFileName(name);
            if (Name.Length > 40)
                Name = Name.Clamp(40);
        }
        else
            Name = name;

        tmName.text = Name;
        // The date shows day, full month name, year and 24-hour time, and a null date gives empty
        // text; a non-empty Desc replaces it.
        tmDate.text = creationTime != null ? ((DateTime)creationTime).ToString("dd MMMM yyyy HH:mm") : string.Empty;

        if (!string.IsNullOrEmpty(Desc))
            tmDate.text = Desc;
    }

    public void DeleteSong() {


        // Shows YES and CANCEL with no close button. YES deletes the file PGFileManager holds as
        // selected, which Select set, and hides SongEkle; CANCEL only closes the box.
        PGMessageBoxManager.inst.ShowMessage(string.Empty, "Are you sure you want to \n delete this song?", true, true, false, "YES", "CANCEL", delegate() {
            PGFileManager.inst.DeleteSelectedFile();
            PGFileManager.inst.SongEkle.SetActive(false);
        }, null);
    }

    public void Oturt(int i) {
        // Slot i sits at y = i × -0.9, so slot 3 moves to -2.7 over 0.4 s.
        transform.DOLocalMoveY(i * -0.9f, 0.4f);
    }
}
