/*
 * While MenuManager.inst.isPlayable holds, a collider tagged Col entering this trigger calls OtCal
 * on Acal.
 */
using UnityEngine;

public class ChrdType : MonoBehaviour {

	public Move Acal ;

	void OnTriggerEnter (Collider other) {
		if(	MenuManager.inst.isPlayable && other.tag == "Col") {
			Acal.OtCal () ;
		}
	}
}
