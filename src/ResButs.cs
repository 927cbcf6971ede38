/*
 * A resolution button: activating it greys every button in MenuManager.inst._Rbuts, highlights
 * itself and pushes its Res value to MenuManager.
 */
using UnityEngine;

public class ResButs : MonoBehaviour 
{
	public int Res = 0; // 0 = Sixteenth , 1 = Eighteenth
	public tk2dBaseSprite ResBut;

	public void ResActive()
	{
		// All buttons are reset first so that the highlight set next on this one is not
		// overwritten.
		for(int i = 0 ; i < MenuManager.inst._Rbuts.Length ; i++)
		{
			MenuManager.inst._Rbuts[i].ResPas();
		}

        ResBut.color = MenuManager.inst.ButColorAkt;
		MenuManager.inst.Sresol = Res;
		MenuManager.inst.RestChange(Res);
	}

	public void ResPas()
	{
		ResBut.color = MenuManager.inst.ButColorPas;
	}
}
