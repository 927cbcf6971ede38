/*
 * Each time the object is enabled, its local y resets to 0 while x and z are kept.
 */
using UnityEngine;

public class ContentSifirla : MonoBehaviour {

	void OnEnable () {

		transform.localPosition = new Vector3 
			(transform.localPosition.x , 0 , transform.localPosition.z);
	}
}
