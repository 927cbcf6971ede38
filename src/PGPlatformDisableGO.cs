/*
 * On Awake, sets the target's active state to Action only when running on Platform; with Self on,
 * the target is this object.
 */
using UnityEngine;

public class PGPlatformDisableGO : MonoBehaviour {

	public bool Action;
	public RuntimePlatform Platform;
	public GameObject GO;
	public bool Self = true;

	void Awake () {
		if(Self)
			GO = this.gameObject;
		
		if(Application.platform == Platform && GO != null) {				
			GO.SetActive(Action);
		}
    }
}
