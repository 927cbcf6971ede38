/*
 * Switches between the song page and the edit page, recolouring the two tab sprites and showing
 * the controls that belong to each page.
 */
using UnityEngine;

public class CamposeSong : MonoBehaviour {

	public GameObject[] Pages ;
	bool EditAcik ;
	public GameObject UstGrad ;
	public int TmpP ;

	public tk2dBaseSprite SongB ;
	public tk2dBaseSprite EditB ;
	
	public void Bas () {


		// When EditAcik is false the song page is shown; when true the edit page is shown.
		EditAcik = !EditAcik;
		if (!EditAcik) {
			SongB.color = MenuManager.inst.ButColorAkt ;
			EditB.color =  MenuManager.inst.ButColorPas;

		} else {
			SongB.color = MenuManager.inst.ButColorPas;
			EditB.color =  MenuManager.inst.ButColorAkt ;
		}

		Pages [0].SetActive (!EditAcik);
		// On leaving the editor, the current EditType is saved into TmpP before it is reset to 0,
		// and it is restored from TmpP on entering; swapping these steps would lose the saved
		// type. EditAcik starts false, so the first Bas opens the editor.
		if (!EditAcik) {
			TmpP = MenuManager.inst.EditType ;
			MenuManager.inst.EditType = 0 ;
			MenuManager.inst.Pinf = 4;
		} else {
			MenuManager.inst.EditType = TmpP ;
			MenuManager.inst.Pinf = MenuManager.inst.EditType;
		}
		Pages [1].SetActive (EditAcik);
		MenuManager.inst.RemoveButton.SetActive (EditAcik);
		PGFileManager.inst.CreateNewSong.SetActive (EditAcik);

		PGFileManager.inst.SongEklePar.SetActive (!EditAcik);
		// This check runs after EditType is restored, so InsSilPar is only touched when that type
		// is 0.
		if (MenuManager.inst.EditType == 0) {
			MenuManager.inst.InsSilPar.SetActive (EditAcik);
		}
		UstGrad.SetActive (!EditAcik);

        MenuManager.inst.RhtBarAdjust(MenuManager.inst.Pinf);
    }
}
