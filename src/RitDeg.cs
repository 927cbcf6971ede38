/*
 * Trigger and highlight for one rhythm block: a "Col" hit outside both editors' edit modes applies
 * Rp's pattern, and the other methods toggle the Akt and Pas renderers.
 */
using UnityEngine;

public class RitDeg : MonoBehaviour 
{
	public RhytProp Rp;
	public MeshRenderer Akt;
	public MeshRenderer Pas;
		
	void Start () 
	{
	}
	 
	private void OnTriggerEnter(Collider other)
	{
		if(other.tag ==  "Col" && !MenuManager.inst.Se.isEdit && !MenuManager.inst.Ae.isEdit)
		{
			Rp.RitAt();
		}
	}
	 
	public void Aktif()
	{
		// Every TimelineRhyt block is set passive first. Akt is switched on only inside the loop,
		// so with an empty list it stays as it was.
		for(int i = 0 ; i < MenuManager.inst.TimelineRhyt.Count ; i++)
		{
			MenuManager.inst.TimelineRhyt[i].Rd.Pasif();
			Akt.enabled = true;
		}
	}
	 
	public void Pasif()
	{
		Akt.enabled = false;
		Pas.enabled = true;
	}
	
	public void Kapat()
	{
		Akt.enabled = false;
		Pas.enabled = false;
	}
	
	public void Ac()
	{
		Akt.enabled = true;
		Pas.enabled = true;
	}
}
