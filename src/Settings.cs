/*
 * Holds user preferences (hand side LeRi, note naming NotTip, strum or arpeggio StrArp, dark
 * mode), loads them from PlayerPrefs in Awake and applies them to MenuManager and the toggle
 * buttons in Start. SetPref takes each change from a toggle. AtrArpSet reselects strum or arpeggio
 * only when chords are on the timeline. CloseSettings saves three of the values.
 */
using UnityEngine;
using DG.Tweening;
using System;
using PGSdk;

public class Settings : MonoBehaviour 
{
	public static Settings inst = null;

	public GameObject SettingsWin;
	public ToogleBut[] Toog;
	
	public DarkMode darkModeRef;

	public int LeRi; //0 = Right, 1 = Left ..
	public int NotTip; // 0,1,2 
	public int StrArp;// 0 = Strum, 1 = Arp
	public int darkMode;// 0 = off, 1 = on


	void Awake()
	{ 
		// MenuManager.inst is read here, so MenuManager's Awake must already have run, or mm is
		// null.
		MenuManager mm = MenuManager.inst; 
		inst = this;
 
		LeRi = PlayerPrefs.GetInt("LeRi");		
		NotTip = PlayerPrefs.GetInt("NotTip");
		StrArp = PlayerPrefs.GetInt("StrArp");
		darkMode = PlayerPrefs.GetInt("DarkMode");
		// Missing keys default to strum type 0, arpeggio type 1 and tempo 120.
		mm.StrTyp = PlayerPrefs.GetInt("StTpe",0);
		mm.ArpTyp = PlayerPrefs.GetInt("ArpTpe",1); 

		int Kayd = PlayerPrefs.GetInt("Bpm",120);
		mm.Tl.Tempo = Kayd;
		mm.Tl.UpdateKadran();

 	}
 
	void Start () 
	{
		SetValues();
	}

	/// <summary>
	/// Type picks the setting: 0 hand side, 1 note naming, 2 strum or arpeggio, 3 dark mode. Don is
	/// the new value; for 3 it is ignored and the mode flips.
	/// </summary>
	public void SetPref(int Type , int Don)
	{
		switch(Type)
		{
			case 0: // LeftRight
			LeRi = Don;
			if(LeRi == 0)
			{
				MenuManager.inst.LeftRight(0); //Dont care show up or not
			}
			else
			{
				MenuManager.inst.LeftRight(1);
			} 
			MenuManager.inst.UstCamAktif();
			break;
			case 1: // Notes Tyle
			NotTip = Don;
			MenuManager.inst.FireNoteNamesChange((eNoteType)Don);
			break;
			case 2: // 0 = Str , 1 = Arp
			StrArp = Don;
			// With no chords on the timeline only StrArp is stored; the buttons and panel are left
			// as they are.
			if(MenuManager.inst.TimelineChrds.Count > 0)
			{
				if(StrArp == 0)
				{
					for(int i =0 ; i <  MenuManager.inst.StrButs.Length ; i++)
					{
						MenuManager.inst.StrButs[i].Passive();
					}
					MenuManager.inst.ArpejToogle(0);
				}
				else
				{
					for(int i =0 ; i <  MenuManager.inst.ArpButs.Length ; i++)
					{
						MenuManager.inst.ArpButs[i].Passive();
					}
					MenuManager.inst.ArpejToogle(1);
				}
			}
			break;
			
			case 3: //DarkMode
			darkMode = (darkMode == 0) ? 1 : 0;
			DarkModeSet();
			break;
		}
	}

	public void DarkModeSet()
	{
		if(darkMode == 0)
		{
			darkModeRef.MakeLight();
		}
		else
		{
			darkModeRef.MakeDark();
		}
	}


	public void SetValues()
	{
        DarkModeSet();
		// Toog indices: 0 hand side, 1 note naming, 2 strum or arpeggio (set in AtrArpSet), 3 dark
		// mode. Each gets Act and Don set to the same value.
		Toog[0].Act(LeRi); // Right
		Toog[0].Don = LeRi;
		MenuManager.inst.LeftRight(LeRi); //Dont care show up or not
		Toog[1].Act(NotTip);
		Toog[1].Don = NotTip;
		Toog[3].Act(darkMode);
		Toog[3].Don = darkMode;

		// The note-name change fires 0.4 seconds later through PGTaskManager rather than
		// immediately.
		PGTaskManager.inst.TimedMethod(0.4f, () => {
			MenuManager.inst.FireNoteNamesChange((eNoteType)NotTip);
		});
 
		//0 = Str , 1 = Arp
		AtrArpSet();
	}
	public void AtrArpSet()
	{
		if(MenuManager.inst.TimelineChrds.Count > 0)
		{
			Toog[2].Act(StrArp);
			Toog[2].Don = StrArp;
			// Strum mode forces ArpTyp to 1 and reselects the stored StrTyp. Arpeggio mode forces
			// StrTyp to 0 and reselects ArpTyp. Both pass true as the third argument.
			if(StrArp == 0)
			{
				// Select From Layers
				MenuManager.inst.ArpTyp = 1;
				MenuManager.inst.SelectStrum( MenuManager.inst.StrTyp ,  MenuManager.inst.StrTyp , true);

			}
			else
			{
				MenuManager.inst.StrTyp = 0;
				MenuManager.inst.SelectArpej(MenuManager.inst.ArpTyp , MenuManager.inst.ArpTyp ,true);
			}
			MenuManager.inst.ArpejToogle(StrArp);
		}
	}

 
	public void OpenSettings()
	{   
		SettingsWin.SetActive(true);
		MenuManager.inst.Menu.SetActive(false);
		MenuManager.inst.CloseGiris();
		// The camera depth drops to -1 while the window is open.
		MenuManager.inst.Kamer.depth = -1;
	}

	public void CloseSettings()
	{
		// Only LeRi, NotTip and DarkMode are written here; StrArp is not written by this method.
		PlayerPrefs.SetInt("LeRi" , LeRi);
		PlayerPrefs.SetInt("NotTip" , NotTip);

		PlayerPrefs.SetInt("DarkMode" , darkMode);


		PlayerPrefs.Save();
		MenuManager.inst.OpenMenu();
		SettingsWin.SetActive(false); 
	}
}
