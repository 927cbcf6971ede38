using UnityEngine;

public class CamposeSong : MonoBehaviour {

	public GameObject[] Pages ;
	bool d ;
	public GameObject UstGrad ;
	public int TmpP ;

	public tk2dBaseSprite SongB ;
	public tk2dBaseSprite EditB ;
	
	public void Bas () {


		// When d is false the song page is shown; when true the edit page is shown.
		d = !d;
		if (!d) {
			SongB.color = MenuManager.inst.ButColorAkt ;
			EditB.color =  MenuManager.inst.ButColorPas;

		} else {
			SongB.color = MenuManager.inst.ButColorPas;
			EditB.color =  MenuManager.inst.ButColorAkt ;
		}

		Pages [0].SetActive (!d);
		if (!d) {
			// EditType is saved on the way to the song page and restored on the way back; Pinf 4
			// marks the song page.
			TmpP = MenuManager.inst.EditType ;
			MenuManager.inst.EditType = 0 ;
			MenuManager.inst.Pinf = 4;
		} else {
			MenuManager.inst.EditType = TmpP ;
			MenuManager.inst.Pinf = MenuManager.inst.EditType;
		}
		Pages [1].SetActive (d);
		MenuManager.inst.RemoveButton.SetActive (d);
		PGFileManager.inst.CreateNewSong.SetActive (d);

		PGFileManager.inst.SongEklePar.SetActive (!d);
		// The check reads EditType after it has been restored, so InsSilPar changes only for edit
		// type 0.
		if (MenuManager.inst.EditType == 0) {
			MenuManager.inst.InsSilPar.SetActive (d);
		}
		UstGrad.SetActive (!d);

        MenuManager.inst.RhtBarAdjust(MenuManager.inst.Pinf);
    }
}
