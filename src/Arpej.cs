/*
 * Trigger marker on the arpeggio track: when a collider tagged Col passes, it pushes its Parm and
 * Sira values into Engine and MenuManager.
 */
using UnityEngine;

public class Arpej : MonoBehaviour {

	public int Parm ;
	public bool Tr;
	public string Par;
	public int Sira ;

	void OnTriggerEnter (Collider other) {

		if (other.tag == "Col") {
			Engine.inst.ArpPar = Parm;
			MenuManager.inst.ArpSir = Sira ;

			// Sira 1 also raises Engine's Ahazir flag, and Tr additionally calls ArpPtrans.
			if (Sira == 1) {
				Engine.inst.Ahazir = true ;
			}
			if (Tr) {
				Engine.inst.ArpPtrans ();
			}
		}
	}
}
