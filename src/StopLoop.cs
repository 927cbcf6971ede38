/*
 * Trigger at the end of the timeline: when "Col" enters and the menu is closed, it either stops
 * playback and sets Final (no loop) or moves Content, Tl and StArPar back to their start positions
 * (loop).
 */
using UnityEngine;
using DG.Tweening;

public class StopLoop : MonoBehaviour 
{
    public Hareket Har;
 	private void OnTriggerEnter(Collider other)
	{
 		if(other.tag ==  "Col")
		{		
			if(MenuManager.inst.MenuAcik)
				return;
			if(!MenuManager.inst.isLoop)
			{
                if(MenuManager.inst.TimelineChrds.Count == 0)
                    return;
                if(MenuManager.inst.isPlayable)
				    MenuManager.inst.PlayStop();
				Engine.inst.StrumAPar.localEulerAngles = new Vector3(0,0,0 );
				Engine.inst.Miss = false;
				// Final stops RhytZipla from moving Pattern further.
				MenuManager.inst.Final = true;
  			}
			else
			{
				// A loop restart needs the first chord slot filled.
				if(MenuManager.inst.TimelineChrds.Count == 0 || MenuManager.inst.TimelineChrds[0] == null)
					return;
				
				float StartX = -0.54f;
			 	MenuManager.inst.Content.localPosition = new Vector3(0, MenuManager.inst.Content.transform.localPosition.y, MenuManager.inst.Content.transform.localPosition.z);
				// Only x is reset to StartX; Tl's y and z are taken from this trigger's own
				// transform.
				MenuManager.inst.Tl.transform.localPosition = new Vector3(StartX, transform.localPosition.y, transform.localPosition.z);	
			 	 MenuManager.inst.StArPar.localPosition = new Vector3(0,0.42f,-0.6f);
      		}
		}
	}
}
