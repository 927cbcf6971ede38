/*
 * Button that passes its ID to PGFileManager.inst.ChangeMode when Bas is called. Aktif and Pasif
 * recolor the sprite and the text with their matching colour pair, so callers can mark one button
 * as the selected mode.
 */
using UnityEngine;

public class ButonChange : MonoBehaviour
{
    public int ID;
    public tk2dBaseSprite State1_Sprite;
    public TMPro.TextMeshPro State1_Text;

    public Color AktifSpriteColor;
    public Color PasifSpriteColor;

    public Color AktifTextColor;
    public Color PasifTextColor;


	void Start () {
		
	}

	public void Bas(){
		PGFileManager.inst.ChangeMode(ID);
	}

	public void Aktif(){
		State1_Sprite.color = AktifSpriteColor;
		State1_Text.color = AktifTextColor;
	}

	public void Pasif(){
		State1_Sprite.color = PasifSpriteColor;
		State1_Text.color = PasifTextColor;
	}
}
