/*
 * Switches between two sets of scene objects, strum controls or arpeggio controls; Awake exposes
 * the component through the static inst.
 */
using UnityEngine;

public class AkorParent : MonoBehaviour {

	public static AkorParent inst = null ;

	public GameObject Strums ;
	public GameObject Arpejler ;
	public GameObject Pena ;
	
	// Use this for initialization
	void Awake () {
		inst = this ;
	}

	//Eski Hallerine getiriliyor :
	public void StrAkt(int a) {

		// Zero shows Strums and Pena and hides Arpejler; any other value does the reverse.
		if (a==0) {

			Strums.SetActive(true);
			Arpejler.SetActive(false);
			Pena.SetActive (true) ;

		} else {

			Strums.SetActive(false);
			Arpejler.SetActive(true);
			Pena.SetActive (false) ;
		}
	}


}
