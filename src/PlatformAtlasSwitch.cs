/*
 * Selects the tk2d "2x" platform on screens at least 2000 pixels wide, then loads the Main scene.
 */
using UnityEngine;

public class PlatformAtlasSwitch : MonoBehaviour {

	void Awake () {
        if (Screen.width >= 2000)
            tk2dSystem.CurrentPlatform = "2x";
	}

    void Start()
    {
        Application.LoadLevel("Main");
    }
}
