/*
 * Shows Stru, hides Arpu and stores 0 for preference 2, or calls DOit or ButPasive on every
 * ButStrEditor in StrSec.
 */
using UnityEngine;

public class StrumEngine : MonoBehaviour {
    public ButStrEditor[] StrSec;
    public ButStrEditor Bse;
    public bool isEdit;

    public GameObject Stru;
    public GameObject Arpu;

    public void Aktif() {
        Stru.SetActive(true);
        Arpu.SetActive(false);
        Settings.inst.SetPref(2, 0);
        MenuManager.inst.Ae.SelectAe();
    }

    
    public void RtAta() {
        for (int i = 0; i < StrSec.Length; i++) {
            StrSec[i].DOit();
        }
    }

    public void SelectSt() {
        for (int i = 0; i < StrSec.Length; i++) {
            StrSec[i].ButPasive();   
            // isEdit is set inside the loop, so an empty StrSec leaves it unchanged.
            isEdit = true;
        }
    }
}
