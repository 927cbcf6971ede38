/*
 * When a collider tagged "Not" enters this trigger while Engine.inst.SesVer is set, it fires the
 * arpeggio step and may highlight the guide.
 */
using UnityEngine;
using PGSdk;

public class PlayArp : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if(other.tag ==  "Not" && Engine.inst.SesVer)
        {
            Engine.inst.ArpCaldir();
            if(MenuManager.inst.StrGuidOn)
            {           
                // The highlight index is ArpSir - 1, so ArpSir counts from 1.
                MenuManager.inst.Guide.text = MenuManager.inst.Pattern.SetHighlight("#fead00", MenuManager.inst.ArpSir - 1);
            }
			if(MenuManager.inst.ff && !MenuManager.inst.isLoop )
			{
				// For example, a Tempo of 120 gives an esas of 12.
				MenuManager.inst.Tl.esas = MenuManager.inst.Tl.Tempo / 10;
				MenuManager.inst.isAuto = false;
			}
        }
	}
}
