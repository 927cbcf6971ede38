/*
 * Drag handle that stretches a rhythm block: dragging moves Uzatici, snaps its local z to
 * multiples of Rkac, rescales GoParent, recentres RiffName and writes the whole-number length back
 * to Rp.Kac.
 */
using UnityEngine;

public class Size : MonoBehaviour 
{
	public Transform BuyukParent;
	public Transform GoParent;
	private Vector3 screenPoint;
	private Vector3 offset;
	public Transform Uzatici;
	public Transform RiffName;
    public Transform Conten;
	public float Rkac;
	public RhytProp Rp;
	
	void OnMouseDown()
	{
		// Only screenPoint.z, the handle's depth, is used by the drag.
		screenPoint = CamEngine.inst.TkCam.WorldToScreenPoint(Uzatici.position);
	 	offset = Uzatici.position - CamEngine.inst.TkCam.ScreenToWorldPoint( new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z )); 
	}
	
	void OnMouseDrag()
	{
	 	 
 		Vector3 curScreen = new Vector3(Input.mousePosition.x - BuyukParent.position.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = CamEngine.inst.TkCam.ScreenToWorldPoint(curScreen);
	  
			Uzatici.position = new Vector3(curPosition.x, Uzatici.position.y, curPosition.z);   
 			// Local z rounds to the nearest multiple of Rkac and is clamped between Rkac and 64;
 			// with Rkac 4, z 9.3 rounds 2.325 to 2, giving 8.
 			Uzatici.localPosition  = new Vector3(Uzatici.localPosition.x, Uzatici.localPosition.y, Mathf.Clamp(Mathf.Round(Uzatici.localPosition.z / Rkac) * Rkac, Rkac, 64));			
		           
		GoParent.localScale = new Vector3(1,0.5f,Uzatici.position.x - BuyukParent.position.x);

		RiffName.localPosition = new Vector3(1.2f,0.25f,GoParent.localScale.z / 2);
		// Convert.ToInt32 rounds to the nearest integer with halves to even, so 6.5 becomes 6.
		Rp.Kac = System.Convert.ToInt32(GoParent.localScale.z);
	}
	
}
