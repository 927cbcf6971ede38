/*
 * Shows the localized string for LocaleKey in a TextMeshPro text once Register has subscribed to
 * language changes, unless Override forces OverrideText; OnDestroy unsubscribes.
 */
using UnityEngine;

public class PGTMProLocaleHelper : MonoBehaviour {

	public string LocaleKey;
	public TMPro.TextMeshPro tmText;
	public bool Override;
	public string OverrideText;

	public void SetText( string text ){
		tmText.text = Override ? OverrideText : text;
	}

	public void Register(){
		PGLocalization.inst.OnLanguageChange += OnLanguageChange;
	}

	void OnDestroy(){
		if (PGLocalization.inst != null)
			PGLocalization.inst.OnLanguageChange -= OnLanguageChange;
	}

	void OnLanguageChange( eLanguage lang ){
		SetText( PGLocalization.inst.GetString(LocaleKey) );
	}
}
