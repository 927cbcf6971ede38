/*
 * Swaps between dark and light colours. TxtMesh and TkSprt take the foreground colour, while
 * TxtMeshInv and the Bcg background take the opposite one.
 */
using UnityEngine;
using TMPro ;

public class DarkMode : MonoBehaviour {

	public TextMeshPro[] TxtMesh ;
	public TextMeshPro[] TxtMeshInv ;
	public tk2dBaseSprite[] TkSprt;
	public tk2dBaseSprite Bcg ;

	public void MakeDark () {
	
		for (int i = 0 ; i < TxtMesh.Length ; i++) {
			// White on near-black (7, 7, 7); MakeLight applies the same two values the other way
			// round, so the two groups always stay opposite.
			TxtMesh [i].color = new Color32 (255, 255, 255, 255);
		}

		for (int i = 0 ; i < TkSprt.Length ; i++) {
			TkSprt [i].color = new Color32 (255, 255, 255, 255);
		}

		for (int i = 0 ; i < TxtMeshInv.Length ; i++) {
			TxtMeshInv [i].color = new Color32 (7, 7, 7, 255);
		}

		Bcg.color = new Color32 (7, 7, 7, 255);

	}

	public void MakeLight () {

		for (int i = 0 ; i < TxtMesh.Length ; i++) {
			TxtMesh [i].color = new Color32 (7, 7, 7, 255);
		}

		for (int i = 0 ; i < TkSprt.Length ; i++) {
			TkSprt [i].color = new Color32 (7, 7, 7, 255);
		}

		for (int i = 0 ; i < TxtMeshInv.Length ; i++) {
			TxtMeshInv [i].color = new Color32 (255, 255, 255, 255);
		}

		Bcg.color = new Color32 (255, 255, 255, 255);

	}

}
