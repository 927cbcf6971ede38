/*
 * Marks a string on the chord chart as blank, 0 or x depending on Tur, and places it at SagSol
 * times xVal; other Tur values keep the text.
 */
using UnityEngine; 
using TMPro ;

public class ChartBos : MonoBehaviour {

	public float xVal;
	public TextMeshPro Sig ;

	public void Ac (int Tur) {
		switch (Tur) {
		case 0:
			Sig.text = string.Empty;
			break ;
		case 1:
			Sig.text = "0";
			break ;
		case 2:
			Sig.text = "x";
			break ;

		}

        transform.localPosition = new Vector3(MenuManager.inst.SagSol * xVal ,0.235f,0);

    }
}
