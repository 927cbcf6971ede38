/*
 * One strum pattern button. DOit converts Strokes into glyph text in Oks and codes in Sv, and
 * Butactive registers this button as Se.Bse, activates it and pushes the codes to MenuManager's
 * StrYon markers.
 */
using UnityEngine;
using TMPro ;

public class ButStrEditor : MonoBehaviour {

	public string[] Strokes ;
	public int[] Sv ;
	public TextMeshPro Oks;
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

		// Codes run D 0, U 1, Dm 2, Um 3, X 4, - 5, DK 6, UKm 7. Sv is rebuilt with 8 slots, so
		// Strokes {D, U, -} yields 0, 1, 5 followed by five zeros, and more than 8 strokes would
		// overrun it.
		Sv = new int[8] ;
		Oks.text = string.Empty ;
		
		for(int i=0 ; i<Strokes.Length ; i++) {

			string par = string.Empty;

			if(Strokes[i] == "D") {
				par = "^"; Sv [i] = 0 ;
			} else if (Strokes[i] == "U") {
				par = "]" ; Sv [i] = 1 ;
			} else if (Strokes[i] == "Dm") {
				par = "§" ; Sv [i] = 2 ;
			} else if (Strokes[i] == "Um") {
				par = "¦" ; Sv [i] = 3 ;
			} else if (Strokes[i] == "X") {
				par = "+" ; Sv [i] = 4 ;
			} else if (Strokes[i] == "-") {
				par = "-" ; Sv [i] = 5 ;
			} else if (Strokes[i] == "DK") {
				par = "~" ; Sv [i] = 6 ;
			} else if (Strokes[i] == "UKm") {
				par = "¨" ; Sv [i] = 7 ;
			}
			Oks.text = Oks.text + par ;
			Kaclik = Strokes.Length ;
		}
	}

	public void Butactive () {
        // SelectSt runs before this button is activated, so anything it switches off cannot undo
        // the activation below.
        MenuManager.inst.Se.SelectSt ();
        MenuManager.inst.Se.Bse = this;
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
		// Each of the 8 codes goes to StrYon[i].Type, so StrYon needs at least 8 entries.
		for (int i = 0 ; i < Sv.Length ; i++) {
			MenuManager.inst.StrYon [i].Type = Sv [i];
		}
		MenuManager.inst.Guide.text = Oks.text;
        MenuManager.inst.Pattern =Oks.text;
    }
}
