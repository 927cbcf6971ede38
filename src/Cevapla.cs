/*
 * Answer button. It flashes green for a right answer or red for a wrong one, reports the result to
 * MenuManager, and returns to its resting colour after 0.7 s.
 */
using UnityEngine;
using TMPro ;

public class Cevapla : MonoBehaviour {

	public TextMeshPro TmCCevap ;
	public tk2dBaseSprite TkBase ;
	public bool isDogru ;

	/// <summary>
	/// ElButtonu nen uyguluyorum
	/// </summary>
	public void CevapGon () {

		Cev (isDogru);
		MenuManager.inst.CevapSec (isDogru);
		// isDogru resets after each press, so the next answer counts as wrong unless it is set
		// again.
		isDogru = false ;
		}

	void Cev(bool dog){

		if (dog) {
			TkBase.color = new	Color32 (82, 169, 22, 255)	;

		} else {

			TkBase.color = new	Color32 (236, 87, 87, 255)	;
		}

		Invoke ("Nat",0.7f);
	}

	void Nat () {
		TkBase.color = new	Color32 (70, 130, 180, 255)	;
	}
}
