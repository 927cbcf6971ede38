/*
 * Exposes a public Transform field, Akor, with no behaviour of its own.
 */
using UnityEngine;

public class TimeLine : MonoBehaviour {

    public Transform Akor;

    void Start () {
	
	}
	
	void Update () {
	}
}
