/*
 * Holds feature flags, link targets, the musician record and the tutorial list, and opens the
 * matching link when a help button is pressed. Awake sets the static inst used to reach it.
 */
using System;
using System.Collections.Generic;
using UnityEngine; 

public class AppConfig : MonoBehaviour {

    public static AppConfig inst = null;

    /// <summary>
    /// These flags and URLs are hidden from the Inspector; each button handler passes the stored
    /// URL straight to Application.OpenURL.
    /// </summary>
    [HideInInspector]
    public bool triads = false;
    [HideInInspector]
    public string triads_url = null;
    [HideInInspector]
    public bool seventh = false;
    [HideInInspector]
    public string seventh_url = null;
    [HideInInspector]
    public bool strumsInfo = false;
    [HideInInspector]
    public string strumsInfo_url = null;
    [HideInInspector]
    public bool pimaInfo = false;
    [HideInInspector]
    public string pimaInfo_url = null;
    [HideInInspector]
    public sMusician Musician;

    public List<sTutorial> Tutorials = new List<sTutorial>();
    
    void Awake() {
        inst = this ;

    }

	/// <summary> Triads Page hyperlink! </summary>
	public void Button_Triads_OnClick() {

		Application.OpenURL(triads_url);
	}

	/// <summary> Seventh Page hyperlink! </summary>
	public void Button_Seventh_OnClick() {

        Application.OpenURL(seventh_url);
    }

    ///<summary> Strums/ Pima Page hyperlink! </summary>
    public void Button_strums_OnClick() {

        // StrArp 0 opens strumsInfo_url; any other value opens pimaInfo_url.
        Application.OpenURL(MenuManager.inst.StrArp == 0 ? strumsInfo_url : pimaInfo_url);
    }
}
