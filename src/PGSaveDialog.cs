/*
 * Takes a song name and saves the song through PGFileManager. On closing, it copies Tl.Tempo into
 * TmpTempo, sets Tempo to 160, refreshes the dial and hides itself.
 */
using UnityEngine;

public class PGSaveDialog : MonoBehaviour {

    public PGTKUITextInput inputText;

	void OnEnable () {
        _D.Log("SaveDialog");
        // The field is cleared every time the dialog is shown.
        inputText.Text = string.Empty;
	}

    public void SaveFile() {
        // An empty entry saves under this default name.
        string filename = "MySong";
        if (inputText.Text.Length > 0) {
            filename = inputText.Text;
        }
        PGFileManager.inst.SaveSongFile(filename);

        Close();
    }

    public void Close() {

        MenuManager.inst.Tl.TmpTempo = MenuManager.inst.Tl.Tempo;
        MenuManager.inst.Tl.Tempo = 160;
        MenuManager.inst.Tl.UpdateKadran();

        gameObject.SetActive(false);
    }
}
