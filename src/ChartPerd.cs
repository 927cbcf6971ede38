/*
 * Shows the starting fret number beside the chord chart. Fret 0 clears the number and brings Esik
 * forward, and any other fret pushes Esik back to z 9.6.
 */
using UnityEngine;
using TMPro;

public class ChartPerd : MonoBehaviour {

	public TextMeshPro Fr;
	public Transform Esik ;
    private float Pos = -1.16f;

	public void Koy (int f ) {

		if (f == 0) {
			Fr.text = string.Empty;
			Esik.localPosition = new Vector3 (-0.9f, 0, 0.049f);

		} else {

			Fr.text = f.ToString();
			Esik.localPosition = new Vector3 (-0.9f, 0, 9.600f);
		}

        transform.localPosition = new Vector3(MenuManager.inst.SagSol * Pos, -0.25f, -0.4f);
    }
}
