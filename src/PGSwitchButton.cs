/*
 * Two-option toggle that gives one sprite and text pair the Aktif colours and the other the Pasif
 * colours; SetState1 and SetState2 mirror each other, and all four references must be assigned.
 */
using UnityEngine;
using TMPro;

public class PGSwitchButton : MonoBehaviour 
{
	public tk2dBaseSprite State1_Sprite;
	public tk2dBaseSprite State2_Sprite;

	public TextMeshPro State1_Text;
	public TextMeshPro State2_Text;

	public Color AktifSpriteColor;
	public Color PasifSpriteColor;
	public Color AktifTextColor;
	public Color PasifTextColor;


	public void SetState1()
	{
		State1_Sprite.color = AktifSpriteColor;
		State1_Text.color = AktifTextColor;

		State2_Sprite.color = PasifSpriteColor;
		State2_Text.color = PasifTextColor;	
	}

	public void SetState2()
	{
		State2_Sprite.color = AktifSpriteColor;
		State2_Text.color = AktifTextColor;

		State1_Sprite.color = PasifSpriteColor;
		State1_Text.color = PasifTextColor;	
	}

}
