/*
 * When a collider tagged "Not" enters this trigger and Engine's flags allow it, playback moves
 * between the audio sources TimeSes[Tel] and TimeSes[Tel+1].
 */
using UnityEngine;

public class Play : MonoBehaviour 
{
	
	public int Tel;
	public bool Active;
	
	private void Start () 
	{
		
	}

	private void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Not" && Engine.inst.SesVer && !Engine.inst.Miss)
		{
			// Deg picks which of the two sources plays at volume 0.5 while the other is muted, so
			// TimeSes needs at least Tel + 2 entries.
			if(Engine.inst.Deg)
			{	
				Engine.inst.TimeSes[Tel].volume = 0.0f;
				Engine.inst.TimeSes[Tel+1].volume = 0.5f;
				Engine.inst.TimeSes[Tel+1].Play();
			}
			else
			{
				Engine.inst.TimeSes[Tel+1].volume = 0.0f;
				Engine.inst.TimeSes[Tel].volume = 0.5f;
				Engine.inst.TimeSes[Tel].Play();
			}
		}
	}
}
