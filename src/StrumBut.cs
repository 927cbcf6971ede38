/*
 * A strum or arpeggio pattern button: Active clears MenuManager.ff and, once Engine.inst.Ahazir is
 * set, highlights the button and selects its pattern in the mode Settings.inst.StrArp names,
 * storing itself as TmpStr or TmpArp.
 */
using UnityEngine;

public class StrumBut : MonoBehaviour
{
	public tk2dBaseSprite Spr;
	public int StrType;
	public int TsType;

	public void Active()
    { 
        // With ff false, PlayArp skips its tempo reset on the next note.
        MenuManager.inst.ff = false;
        if(Engine.inst.Ahazir) 
        {
        	ActiveCall(false);
        }
    }
    
	public void ActiveCall(bool isLoad = false)
	{
		Spr.color = MenuManager.inst.ButColorAkt;		
		// Strum = 0 Arp = 1
		if (Settings.inst.StrArp == 0) {
			if (MenuManager.inst.Resol.isDort) {
				TsType = StrType;
				MenuManager.inst.SelectStrum (TsType, StrType,isLoad);
			} else {
				// In 3/4 the pattern index is offset by 4, so StrType 2 becomes TsType 6; in 4/4
				// it stays 2.
				TsType = StrType + 4;
				MenuManager.inst.SelectStrum (TsType, StrType,isLoad);
			}

			// ResChange calls TmpStr.Active after a time-signature switch, re-running this
			// selection.
			MenuManager.inst.TmpStr = this;

		} else {
			if (MenuManager.inst.Resol.isDort) {
				TsType = StrType;
				MenuManager.inst.SelectArpej (TsType, StrType,isLoad);
			} else {
				TsType = StrType + 4;
				MenuManager.inst.SelectArpej (TsType, StrType,isLoad);
			}

			MenuManager.inst.TmpArp = this;
		}

	}
  
	public void Passive()
	{	 
		Spr.color = new Color32(103,103,103, 222);
	}
  
	
}
