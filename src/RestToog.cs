/*
 * Toggles MenuManager.inst.isRest, showing the on state with ButColorAkt and the off state with
 * ButColorPas on the sprite Tk2.
 */
using UnityEngine;

public class RestToog : MonoBehaviour 
{
	public tk2dBaseSprite Tk2;

	public void ResAktif()
	{
		if(!MenuManager.inst.isRest)
		{
			Tk2.color = MenuManager.inst.ButColorAkt;		
			MenuManager.inst.isRest = true;
		}
		else
		{
			ResPasif();
		}
	}
	
	public void ResPasif()
	{
		Tk2.color = MenuManager.inst.ButColorPas;
		MenuManager.inst.isRest = false;	
	}
}
