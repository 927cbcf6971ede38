/*
 * Cycles Don through the entries of Icon1, or of Yazi when isText is set, wrapping back to 0. It
 * shows the result through Act and saves it with Settings.SetPref under Type. A toggle happens
 * only while Engine.inst.Ahazir is true.
 */
using UnityEngine;
using TMPro;

public class ToogleBut : MonoBehaviour {
    public int Type;
    public bool isText;
    public string[] Yazi;
    public GameObject[] Icon1;
    public TextMeshPro Konu;

    public int Don;
    public int DonTmp = 1;
    public bool Bekle;
    public bool fr;

    void OnEnable() {

    }

    public void ToogleYap() {
        if (!Bekle) {
            if (Engine.inst.Ahazir == true) {
                if (!isText) {
                    // Wraps at the last index; for example, with two icons, Don 1 goes back to 0.
                    if (Don < Icon1.Length - 1) {
                        Don = Don + 1;
                    } else {
                        Don = 0;
                    }
                } else {
                    if (Don < Yazi.Length - 1) {
                        Don = Don + 1;
                    } else {
                        Don = 0;
                    }
                }
                Act(Don);
                Settings.inst.SetPref(Type, Don);
            }
        } else {
            // In Bekle mode fr must also be true, and each toggle blocks the next one for 1.2
            // seconds until Toogle1 sets fr again.
            if (Engine.inst.Ahazir == true && fr) {
                if (!isText) {
                    if (Don < Icon1.Length - 1) {
                        Don = Don + 1;
                    } else {
                        Don = 0;
                    }
                } else {
                    if (Don < Yazi.Length - 1) {
                        Don = Don + 1;
                    } else {
                        Don = 0;
                    }
                }
                Act(Don);
                Settings.inst.SetPref(Type, Don);
                fr = false;
                // Cancelling first leaves only one pending Toogle1 at a time.
                CancelInvoke("Toogle1");
                Invoke("Toogle1", 1.2f);
            }
        }
    }

    public void Toogle1() {
        fr = true;
    }

    public void Act(int Rg) {
        if (!isText) {
            // Only Icon1[0] and Icon1[1] are touched: index 0 shows the first icon and any other
            // index shows the second.
            if (Rg == 0) {
                Icon1[0].SetActive(true);
                Icon1[1].SetActive(false);
            } else {
                Icon1[0].SetActive(false);
                Icon1[1].SetActive(true);
            }
            Don = Rg;
            DonTmp = Rg;
        } else {
            // The text branch shows Yazi[Rg] but leaves Don and DonTmp as they are.
            Konu.text = Yazi[Rg];
        }
    }
}
