/*
 * Copies a tutorial's name and link in Setup and opens that link with Application.OpenURL.
 */
using UnityEngine;
using TMPro;

public class TutorialItem : MonoBehaviour {

    public string tutUrl;
    public TextMeshPro tutName;

    public void OpenUrl() {
        Application.OpenURL(tutUrl);
    }

    public void Setup(sTutorial tut) {
        tutUrl = tut.TutYTLink;
        tutName.text = tut.TutName;
    }
}
