/*
 * Sizes and places the barre bar on the chord chart, mirroring its x position by
 * MenuManager.inst.SagSol.
 */
using UnityEngine;

public class Barre : MonoBehaviour {

	public tk2dSlicedSprite Bar;

	public void Set (int kaps , int Tel) {

        int swt = MenuManager.inst.SagSol;

        // kaps picks the width, which grows about 35 units per extra string, from 59.6 at 2 to
        // 200.6 at 6; values outside 2 to 6 keep the current size.
        switch (kaps) {
		case 2 :
			Bar.dimensions = new Vector2 (59.6f, 30.8f);
			break;
		case 3 :
			Bar.dimensions = new Vector2 (94.3f, 30.8f);
			break;
		case 4 :
			Bar.dimensions = new Vector2 (129.4f, 30.8f);
			break;
		case 5 :
			Bar.dimensions = new Vector2 (164.4f, 30.8f);
			break;
		case 6 :
			Bar.dimensions = new Vector2 (200.6f, 30.8f);
			break;
		}

		// Tel picks the x offset before mirroring, so SagSol -1 with Tel 3 puts the bar at x
		// -0.524. Other Tel values keep the old position.
		switch (Tel) {
		case 2:
			transform.localPosition = new Vector3 (swt * 0.695f, -0.265f, 0);
				break ;
		case 3:
			transform.localPosition = new Vector3 (swt * 0.524f, -0.265f, 0);
			break ;
		case 4:
			transform.localPosition = new Vector3 (swt * 0.347f, -0.265f, 0);
			break ;
		case 5:
			transform.localPosition = new Vector3 (swt * 0.175f, -0.265f, 0);
			break ;
		case 6:
			transform.localPosition = new Vector3 (swt * -0.005f, -0.265f, 0);
			break ;
		}
	}

	public void Hide () {
		// Recentres x and pushes the bar back to z 9.6 rather than deactivating it.
		transform.localPosition = new Vector3 (0, -0.265f, 9.6f);
	}
}
