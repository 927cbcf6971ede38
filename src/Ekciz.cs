/*
 * Hides or shows the object by moving it to z 9 or z 0, recentring x and keeping y.
 */
using UnityEngine;

public class Ekciz : MonoBehaviour {

    public void Off () {
		transform.localPosition = new Vector3 (0, transform.localPosition.y, 9);
	}

	public void On () {
		transform.localPosition = new Vector3 (0, transform.localPosition.y, 0);
	}
}
