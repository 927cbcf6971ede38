using UnityEngine;

public class Dondur : MonoBehaviour {

	public bool isAsagi ;

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter (Collider other) {
        
        if (other.tag == "Col") {
			
			// Sets the collider's facing: 0° for the down side, 180° around y for the other.
			if (isAsagi) {

				other.transform.localEulerAngles = new Vector3 (0, 0, 0);
			} else {

				other.transform.localEulerAngles = new Vector3 (0, 180, 0);
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
