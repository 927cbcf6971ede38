/*
 * Places a finger dot on the chord chart from a fret and string number, mirrored by
 * MenuManager.inst.SagSol.
 */
using UnityEngine;

public class ChartFing : MonoBehaviour {

	public void Yerles (int Frt , int Tel) {
        int s = MenuManager.inst.SagSol;

        // Strings 1 to 6 sit 0.35 apart, symmetric about 0, and SagSol mirrors them; other Tel
        // values keep the old x.
        switch (Tel)
        {
            case 1:
                transform.localPosition = new Vector3(s * 0.878f, 0, -0.4f);
                break;
            case 2:
                transform.localPosition = new Vector3(s * 0.528f , 0, -0.4f);
                break;
            case 3:
                transform.localPosition = new Vector3(s * 0.178f, 0, -0.4f);
                break;
            case 4:
                transform.localPosition = new Vector3(s * -0.178f, 0, -0.4f);
                break;
            case 5:
                transform.localPosition = new Vector3(s * -0.528f, 0, -0.4f);
                break;
            case 6:
                transform.localPosition = new Vector3(s * -0.878f, 0, -0.4f);
                break;
        }
        // y drops 0.42 per fret from 0.17, so Frt 2 on Tel 5 with SagSol 1 lands at (-0.528,
        // -0.67, -0.4).
        transform.localPosition = new Vector3 (transform.localPosition.x , 0.17f + Frt * -0.42f ,-0.4f) ;
	}

	public void Hide () {
		// Pushes the dot back to z 9 instead of deactivating it.
		transform.localPosition = new Vector3 (0, 0, 9.0f);
	}
}
