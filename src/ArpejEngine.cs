/*
 * Switches the view to arpeggio mode and manages the row of arpeggio pattern buttons held in
 * ArpSec.
 */
using UnityEngine;

public class ArpejEngine : MonoBehaviour {

	public ButArpEditor[] ArpSec;
	public ButArpEditor Bae ;
	public bool isEdit ;
	public GameObject Stru;
	public GameObject Arpu;
	
	public void Aktif () {


		Stru.SetActive(false);
		Arpu.SetActive(true);
		Settings.inst.SetPref (2 , 1);

		MenuManager.inst.Se.SelectSt ();
	}

	/// <summary>
	/// Sektore Otur
	/// </summary>
	public void RtAta () {

		// Rebuilds every pattern button's text and codes from its own finger list.
		for(int i=0 ; i<ArpSec.Length ; i++) {			
			ArpSec[i].DOit () ;
		}
	}

	public void SelectAe (){
		for(int i=0 ; i<ArpSec.Length ; i++) {
			ArpSec[i].ButPasive () ;
			// isEdit is set inside the loop, so an empty ArpSec leaves it unchanged.
			isEdit = true ;

		}
	}
		
}
