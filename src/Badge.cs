/*
 * Store download badge: Start shows the Android badge and hides the iOS one, and Download_OnClick
 * opens the Google Play page built from GPlayBundleID.
 */
using UnityEngine;

public class Badge : MonoBehaviour {

    public GameObject iosBadge;
    public GameObject AndrBadge;
    public string AppStoreID;
    public string GPlayBundleID;

    private void Start() {

		AndrBadge.SetActive(true);
		iosBadge.SetActive(false);

    }

    public void Download_OnClick() {

        string url = string.Empty;
		url = string.Format ("https://play.google.com/store/apps/details?id={0}" , GPlayBundleID);
        Application.OpenURL(url);
    }
}
