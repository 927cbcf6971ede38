/*
 * When a collider tagged Col enters, sets that object's rotation to zero for Yon 0, otherwise to
 * 180 about y.
 */
using UnityEngine;

public class VurusPr : MonoBehaviour {
    public int BeatID;
    public int Yon;

     void OnTriggerEnter(Collider other) {
        if (other.tag == "Col") {
            if (Yon == 0) {
                other.transform.localEulerAngles = new Vector3(0, 0, 0);
            } else {
                other.transform.localEulerAngles = new Vector3(0, 180, 0);
            }
        }
    }
}
