/*
 * Picks the UI language and loads its strings from a Resources text asset into LangDefs for
 * GetString. Awake fills LangFiles and sets CurrentLang before any Start runs. Start registers the
 * locale helpers and then calls SetLanguage, which saves the choice under the "Lang" PlayerPrefs
 * key. It also reloads LangDefs and raises OnLanguageChange.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PGLocalization : MonoBehaviour
{
    public static PGLocalization inst = null;

    public eLanguage DefaultLanguage;

    [HideInInspector]
    public eLanguage CurrentLang;

    [HideInInspector]
    public Dictionary<eLanguage, string> Langs = new Dictionary<eLanguage, string>();

    public PGTMProLocaleHelper[] localeHelpers;

    [HideInInspector]
    public Dictionary<string, string> LangDefs = new Dictionary<string, string>();

    /// <summary>
    /// Keys must match eLanguage names exactly; e.g. German maps to "DE" and loads Resources
    /// "Langs/DE".
    /// </summary>
    public Dictionary<string, string> LangFiles = new Dictionary<string, string>();

    public event Action<eLanguage> OnLanguageChange;

    void Awake()
    {
        inst = this;

        LangFiles.Add("English", "EN");
        LangFiles.Add("German", "DE");
        LangFiles.Add("Spanish", "ES");
        LangFiles.Add("Indonesian", "ID");
        LangFiles.Add("Russian", "RU");
        LangFiles.Add("Turkish", "TR");

        SetCurrentLang();
    }

    /// <summary>
    /// Any system language not listed falls back to English.
    /// </summary>
    public void GetDefaultLang()
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.German:
                DefaultLanguage = eLanguage.German;
                break;

            case SystemLanguage.Spanish:
                DefaultLanguage = eLanguage.Spanish;
                break;

            case SystemLanguage.Indonesian:
                DefaultLanguage = eLanguage.Indonesian;
                break;

            case SystemLanguage.Russian:
                DefaultLanguage = eLanguage.Russian;
                break;

            case SystemLanguage.Turkish:
                DefaultLanguage = eLanguage.Turkish;
                break;

            default:
                DefaultLanguage = eLanguage.English;
                break;
        }
    }

    /// <summary>
    /// The saved choice is read only when the system language is one of the five others. On any
    /// other system the result is English, even if another language was saved. E.g. a Spanish
    /// system with "Turkish" saved gives Turkish, and with nothing saved gives English.
    /// </summary>
    public void SetCurrentLang()
    {
        GetDefaultLang();
        //Eğer desteklenmeyen bir dil gelirse eLanguage.English olacak. Bunun disinda varsayilan dil English
        if (DefaultLanguage != eLanguage.English)
        {
            //Önce dil yürütülmüş miyiz diye bakıyoruz.
            string lang = PlayerPrefs.GetString("Lang", string.Empty);
            if (!string.IsNullOrEmpty(lang))
            {
                if (lang.Equals("German"))
                {
                    CurrentLang = eLanguage.German;
                }
                else if (lang.Equals("Spanish"))
                {
                    CurrentLang = eLanguage.Spanish;
                }
                else if (lang.Equals("Indonesian"))
                {
                    CurrentLang = eLanguage.Indonesian;
                }
                else if (lang.Equals("Russian"))
                {
                    CurrentLang = eLanguage.Russian;
                }
                else if (lang.Equals("Turkish"))
                {
                    CurrentLang = eLanguage.Turkish;
                }
                else
                {
                    CurrentLang = eLanguage.English;
                }
            }
            else
            {
                CurrentLang = eLanguage.English;
            }
        }
        else
        {
            CurrentLang = eLanguage.English;
        }
        _D.Log("Current Lang: " + CurrentLang.ToString());
    }

    void OnUILanguageChange(eLanguage lang)
    {
        SetLanguage(lang);
    }

    void OnDestroy()
    {
        inst = null;
    }

    void Start()
    {
        RegisterHelpers();
    }

    public void RegisterHelpers()
    {
        // Null slots in localeHelpers are skipped.
        localeHelpers.PGEach(h =>
        {
            if (h != null)
                h.Register();
        });

        // Runs after the helpers register, so their listeners receive the first language event.
        SetLanguage(CurrentLang);
    }

    public void RegisterLang(eLanguage lang, string code)
    {
        // The first code given for a language is kept; later calls for the same language are
        // ignored.
        if (!Langs.ContainsKey(lang))
        {
            Langs.Add(lang, code);
        }
    }

    public void SetLanguage(eLanguage lang)
    {
        // Stores the enum name, the same strings SetCurrentLang compares against.
        PlayerPrefs.SetString("Lang", lang.ToString());
        CurrentLang = lang;
        LoadLangDefs();
        FireLanguageChange();
    }

    public void FireLanguageChange()
    {
        //Fire event.
        if (OnLanguageChange != null)
            OnLanguageChange(CurrentLang);
    }

    public string GetString(string key)
    {
        // A missing key logs and returns an empty string instead of throwing.
        if (LangDefs.ContainsKey(key))
        {
            return LangDefs[key];
        }
        else
        {
            Debug.Log("PGLocalization: Key->" + key + " is not found in Language->" + CurrentLang.ToString());
            return string.Empty;
        }
    }

    public void LoadLangDefs()
    {
        TextAsset file = null;

        // Every language set as current needs an entry in LangFiles, or this lookup throws.
        string langCode = LangFiles[CurrentLang.ToString()];

        file = Resources.Load<TextAsset>("Langs/" + langCode);

        // If the asset isn't found, LangDefs keeps the previous language's entries.
        if (file != null)
        {
            LangDefs.Clear();
            // File format is "key==value;" entries; keys and values are trimmed, and so is the
            // text after the last entry. A duplicate key throws in Add, and an entry without "=="
            // fails at kv[1].
            string[] pairs = file.text.Trim().Split(new string[]{";"}, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < pairs.Length; i++)
            {
                string[] kv = pairs[i].Split(new string[]{"=="}, StringSplitOptions.RemoveEmptyEntries);
                LangDefs.Add(kv[0].Trim(), kv[1].Trim());
            }
        }
        else
        {
            Debug.Log("file is null");
        }
    }
}
