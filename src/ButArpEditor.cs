/*
 * One arpeggio pattern button. It turns its Fing letters into glyph text and numeric codes, and
 * when chosen it marks itself active and copies the codes into MenuManager's ArpYon markers.
 */
using UnityEngine;
using TMPro ;

public class ButArpEditor : MonoBehaviour {

	public string[] Fing ;
	public int[] Sv ;
	public TextMeshPro Pim;
	public TextMeshPro Isim ;
	public GameObject AktBut;
	public GameObject PasBut ;
	public int Kaclik;

	void Awake () {
		Sv = new int[8] ;
		DOit ();
	}

	/// <summary>
	/// Sektore Otur
	/// </summary>
	public void DOit () {

		// Sv always has 8 slots, so Fing may hold at most 8 entries. Unmatched strings add nothing
		// and leave their slot at 0, the same code as p.
		Sv = new int[8] ;
		Pim.text = string.Empty ;

		for(int i=0 ; i<Fing.Length ; i++) {

			string par = string.Empty;

			if(Fing[i] == "p") {
				par = "¢"; Sv [i] = 0 ;
			} else if (Fing[i] == "i") {
				par = "£" ; Sv [i] = 1 ;
			} else if (Fing[i] == "m") {
				par = "¤" ; Sv [i] = 2 ;
			} else if (Fing[i] == "a") {
				par = "¥" ; Sv [i] = 3 ;
			} else if (Fing[i] == "-") {
				par = "-" ; Sv [i] = 4 ;
			}
			Pim.text = Pim.text + par ;
			// Kaclik is set inside the loop, so an empty Fing leaves its previous value.
			Kaclik = Fing.Length ;
		}
	}

	public void Butactive () {
		// SelectAe runs before this button activates itself, so any deactivation it performs
		// cannot undo the activation below.
		MenuManager.inst.Ae.SelectAe ();
		MenuManager.inst.Ae.Bae = this ;
		AktBut.SetActive (true) ;
		PasBut.SetActive (false) ;
		Ata () ;
		MenuManager.inst.TmpM.Basi () ;
	}

	public void ButPasive () {
		AktBut.SetActive (false) ;
		PasBut.SetActive (true) ;
	}
	
	public void Ata () {
		// All 8 codes are copied, so ArpYon needs at least 8 entries.
		for (int i = 0 ; i < Sv.Length ; i++) {
			MenuManager.inst.ArpYon [i].Parm = Sv [i];
		}
		MenuManager.inst.Guide.text = Pim.text;
		MenuManager.inst.Pattern = Pim.text;
	}
}
