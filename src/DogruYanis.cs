/*
 * Shows the Dogru mark, the Yanlis mark or neither; after any of the three calls, at most one of
 * them is active.
 */
using UnityEngine;
using TMPro ;

public class DogruYanis : MonoBehaviour {

	public TextMeshPro SoruSayi ;
	public GameObject Yanlis ;
	public GameObject Dogru ;

	public void DogruCheck () {
		Dogru.SetActive (true);
		Yanlis.SetActive (false);
	}

	public void YanlisCros () {
		Dogru.SetActive (false);
		Yanlis.SetActive (true);
	}

	public void Kapat () {
		Dogru.SetActive (false);
		Yanlis.SetActive (false);
	}
}
