/*
 * Acts as the global FingerGestures touch filter. Touches in the bottom band of the screen are
 * dropped. Accepted touches switch which drag and pinch components on MenuManager.inst are
 * enabled, based on which half of the screen they land in. Start installs the filter and then sets
 * the band height, which the filter reads on every touch.
 */
using UnityEngine;

public class PGTLGesturemask : MonoBehaviour {

	/// <summary>
	/// Mode: 1 splits the screen between the Drag/Pinch1 and DragSag/PinchSag pairs, 0 accepts only
	/// left-half touches, and any other value accepts every touch above the band.
	/// </summary>
	public int Tur;

	public float Mask;

	public void SetScreenMask(){
		// Example: with isX true on a screen 2000 pixels high, touches below y = 520 are dropped.
		Mask = MenuManager.inst.isX ? 0.26f : 0.23f;
	}

	void Start () {
		FingerGestures.GlobalTouchFilter = ShouldProcessTouch;
		SetScreenMask ();
	}

	bool ShouldProcessTouch( int fingerIndex, Vector2 position) {
		if ( position.y <  Mask * Screen.height)
		{
			return false;
		}

		if (Tur == 1) {
			// SagSol 1 and -1 give mirrored assignments, and isUstCam swaps the halves again; any
			// other SagSol changes no component but still accepts the touch.
			if (MenuManager.inst.SagSol == 1) {
				if (!MenuManager.inst.isUstCam) {
					// A touch exactly on the midline matches neither branch, so whichever pair was
					// enabled before stays enabled.
					if (position.x < 0.5f * Screen.width) {
						MenuManager.inst.Drag.enabled = false;
						MenuManager.inst.Pinch1.enabled = false;
						MenuManager.inst.DragSag.enabled = true;
						MenuManager.inst.PinchSag.enabled = true;
					} else if (position.x > 0.5f * Screen.width) {
						MenuManager.inst.DragSag.enabled = false;
						MenuManager.inst.PinchSag.enabled = false;
						MenuManager.inst.Drag.enabled = true;
						MenuManager.inst.Pinch1.enabled = true;
					}
				} else {
					if (position.x > 0.5f * Screen.width) {
						MenuManager.inst.Drag.enabled = false;
						MenuManager.inst.Pinch1.enabled = false;
						MenuManager.inst.DragSag.enabled = true;
						MenuManager.inst.PinchSag.enabled = true;
					} else if (position.x < 0.5f * Screen.width) {
						MenuManager.inst.DragSag.enabled = false;
						MenuManager.inst.PinchSag.enabled = false;
						MenuManager.inst.Drag.enabled = true;
						MenuManager.inst.Pinch1.enabled = true;
					}
				}

			} else if (MenuManager.inst.SagSol == -1) {
				if (!MenuManager.inst.isUstCam) {
					if (position.x < 0.5f * Screen.width) {
						MenuManager.inst.Drag.enabled = true;
						MenuManager.inst.Pinch1.enabled = true;
						MenuManager.inst.DragSag.enabled = false;
						MenuManager.inst.PinchSag.enabled = false;
					} else if (position.x > 0.5f * Screen.width) {
						MenuManager.inst.DragSag.enabled = true;
						MenuManager.inst.PinchSag.enabled = true;
						MenuManager.inst.Drag.enabled = false;
						MenuManager.inst.Pinch1.enabled = false;
					}
				} else {
					if (position.x > 0.5f * Screen.width) {
						MenuManager.inst.Drag.enabled = true;
						MenuManager.inst.Pinch1.enabled = true;
						MenuManager.inst.DragSag.enabled = false;
						MenuManager.inst.PinchSag.enabled = false;
					} else if (position.x < 0.5f * Screen.width) {
						MenuManager.inst.DragSag.enabled = true;
						MenuManager.inst.PinchSag.enabled = true;
						MenuManager.inst.Drag.enabled = false;
						MenuManager.inst.Pinch1.enabled = false;
					}
				}

			}


		} else if (Tur == 0) {
			if(position.x < 0.5f*Screen.width){
			MenuManager.inst.Drag.enabled = true;
			MenuManager.inst.Pinch1.enabled = true;
			}else{return false;}
		} else {
			MenuManager.inst.Drag.enabled = true;
			MenuManager.inst.Pinch1.enabled = true;
		}
		return true;
	}

}
