/*
 * Toggles the time-signature label between 4/4 (isDort true) and 3/4 (isDort false), then
 * refreshes the stored strum selection and the timeline spacing.
 */
using UnityEngine;
using TMPro;
public class ResChange : MonoBehaviour 
{
	public TextMeshPro Reso;
	public bool isDort;

	public void Degis()
	{
		if(isDort)
			UcDort();
		else
			DortDort();
	}

	public void DortDort()
	{
		Reso.text = "4/4";
		isDort = true;
        // Re-running Active recomputes the stored button's TsType, which depends on isDort, so
        // isDort must be set first.
        MenuManager.inst.TmpStr.Active();
        MenuManager.inst.Tl.UpdateSp();
	}

	public void UcDort()
	{
		Reso.text = "3/4";
		isDort = false;
        MenuManager.inst.TmpStr.Active();
        MenuManager.inst.Tl.UpdateSp();
    }
}
