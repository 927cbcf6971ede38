/*
 * When a "Col" collider enters and chords exist, either stops Tl through Caldir when not playable,
 * or moves Pattern along local x by Mes unless Final is set.
 */
using UnityEngine;
using DG.Tweening;

public class RhytZipla : MonoBehaviour
{
	public Transform Pattern;
 	private void OnTriggerEnter(Collider other)
	{
		if(other.tag ==  "Col")
		{
			if(MenuManager.inst.TimelineChrds.Count == 0)
				return;
			if(!MenuManager.inst.isPlayable)
			{
				MenuManager.inst.Tl.Caldir = false;
			}
			else
		   	{	
				if(!MenuManager.inst.Final)
				 	Pattern.localPosition = new Vector3(Pattern.localPosition.x + MenuManager.inst.Mes,Pattern.localPosition.y,Pattern.localPosition.z);
		   	}
		}
	}
}
