/*
 * Acts as a group selector button. Active reports its GrID to MenuManager, shows the AcSpr
 * highlight and colours the text as active; Pasif hides the highlight and restores the passive
 * colour.
 */
using UnityEngine;

public class SelectGr : MonoBehaviour {


    public GameObject AcSpr;
    public GameObject SilBut;
    public int GrID;
    public int Toplam;
    public tk2dUIScrollableArea Sa;
    public TMPro.TextMeshPro Yazi;

	public void Active() {
        MenuManager.inst.GrSelect(GrID);
        AcSpr.SetActive(true);
        Yazi.color = MenuManager.inst.ButColorAkt;
	}

	public void Pasif() {
        AcSpr.SetActive(false);
        Yazi.color = MenuManager.inst.ButColorPas;
	}
}
