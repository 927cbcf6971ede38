/*
 * While MenuManager.inst.isPlayable is false, a collider tagged Col entering this trigger clears
 * Tl.Caldir.
 */
using UnityEngine;

public class Durdur : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		if (!MenuManager.inst.isPlayable && other.tag == "Col") {
			MenuManager.inst.Tl.Caldir = false ;
		}
	}

}
