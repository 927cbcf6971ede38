/*
 * Holds a Vurus string and an array of VurusPr components, Uzat.
 */
using UnityEngine;

public class VurusYon : MonoBehaviour {
    public string Vurus;
    public VurusPr[] Uzat;

	void Start () {
	}
	
}
