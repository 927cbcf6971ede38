/*
 * Shows a rating prompt and a thanks popup, disabling MenuManager.inst.Kamer while either is open.
 * Rated and Low are loaded from PlayerPrefs in Awake and decide whether ShowWindow opens anything.
 */
using UnityEngine;

public class RateAndSocial : MonoBehaviour {

	public GameObject RateWindow;
	public GameObject ThanksWindow;
	public int Rated = 0;
	public int Low = 0;
	public int Version = 107;

	// Use this for initialization
	void Awake () 
    {
		Rated = PlayerPrefs.GetInt("Rated",0);
		Low = PlayerPrefs.GetInt("Low",0);
	}

    public void ShowWindow()
    {
        // With Version 107 the stored marker is 108. The prompt stays hidden once either rating
        // button has stored it, until Version changes; once RateHigh sets Low to 1, it stays
        // hidden for good.
        if (Rated != Version + 1 && Low == 0)
        {
            RateWindow.SetActive(true);
            MenuManager.inst.Kamer.enabled = false;
        }
    }

    public void CloseWindow()
    {
        RateWindow.SetActive(false);
        MenuManager.inst.Kamer.enabled = true;
    }

	public void RateLow()
	{
		Rated = Version + 1;
		PlayerPrefs.SetInt("Rated",Rated);
		CloseWindow();
		OpenThanks();
		PlayerPrefs.Save();
		Invoke("CloseThanks",2.5f);
	}

	public void RateHigh()
	{
		Rated = Version + 1;
		PlayerPrefs.SetInt("Rated",Rated);
		PlayerPrefs.SetInt("Low",1);
		PlayerPrefs.Save();
		CloseWindow();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.belnotor.basicchords");
		MenuManager.inst.Kamer.enabled = false;
		// The thanks popup appears a second after the store page is requested, and OpenThanks then
		// closes it after 2.5 seconds.
		Invoke("OpenThanks",1f);
	}

	public void OpenThanks()
	{
		MenuManager.inst.Kamer.enabled = false;
		ThanksWindow.SetActive(true);
		Invoke("CloseThanks",2.5f);
	}

	public void CloseThanks()
	{
		ThanksWindow.SetActive(false);
		MenuManager.inst.Kamer.enabled = true;
	}
}
