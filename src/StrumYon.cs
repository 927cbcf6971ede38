/*
 * Reacts when a collider tagged Col enters. The Type value picks one of eight actions on the
 * shared Engine instance. Afterwards it updates the pattern guide highlight and, using Sira, the
 * start-of-pattern flags.
 */
using UnityEngine;

public class StrumYon : MonoBehaviour {
    public int Sira;
    public int Type;

	void Start () {
	}
	
	void OnTriggerEnter(Collider other) {
        if (other.tag != "Col") {
            return;
        }
        var en = Engine.inst;

        // Types 0, 1 and 6 call SesAta with Engine's Tmp, type 4 calls Mute, and types 2, 3, 5 and
        // 7 set Miss instead; a Type outside 0 to 7 skips the switch but still runs the code
        // below.
        switch (Type) {
            case 0:
                en.Miss = false;
                en.SesAta(Engine.inst.Tmp);
                en.TekSesK();
                en.Mut = false;
                en.StrumAPar.localEulerAngles = new Vector3(0, 0, 0);
                en.SagAnims("Acal");
                break;
            case 1:
                en.Miss = false;
                en.SesAta(Engine.inst.Tmp);
                en.TekSesK();
                en.Mut = false;
                // A 180 rotation about z flips StrumAPar for this case; cases that set no rotation
                // leave StrumAPar as it was.
                en.StrumAPar.localEulerAngles = new Vector3(0, 0, 180);
                en.SagAnims("Ycal");
                break;
            case 2:
                en.Miss = true;
                en.Tek = false;
                en.Mut = false;
                en.TekSesK();
                en.SagAnims("Acal");
                break;
            case 3:
                en.Miss = true;
                en.Mut = false;
                en.TekSesK();
                en.SagAnims("Ycal");

                break;
            case 4:
                en.Miss = false;
                en.Mute();
                en.TekSesK();
                en.Mut = true;
                en.StrumAPar.localEulerAngles = new Vector3(0, 0, 0);
                en.SagAnims("Amut");
                break;
            case 5:
                en.Miss = true;
                en.Mut = false;
                break;
            case 6:
                en.Miss = false;
                en.SesAta(Engine.inst.Tmp);
                en.TekSesAc();
                en.Mut = false;
                en.StrumAPar.localEulerAngles = new Vector3(0, 0, 0);
                en.SagAnims("AsaKu");
                break;
            case 7:
                en.Miss = true;
                en.Mut = false;
                en.StrumAPar.localEulerAngles = new Vector3(0, 0, 180);
                en.SagAnims("YuKu");
                break;
        }

        if (MenuManager.inst.StrGuidOn) {
            // Sira counts from 1, so Sira - 1 is the pattern index to highlight.
            MenuManager.inst.Guide.text = MenuManager.inst.Pattern.SetHighlight("#fead00"
            , Sira - 1);
        }

        // Setting Ahazir here is what lets ToogleBut accept a toggle.
        if (Sira == 1) {
            Engine.inst.Ahazir = true;
        }

        // At Sira 1, playback is stopped through PlayFalse when MenuManager's Final is set and
        // isLoop is not.
        if (Sira == 1 && MenuManager.inst.Final && !MenuManager.inst.isLoop) {
            MenuManager.inst.PlayFalse();
        }
    }
}
