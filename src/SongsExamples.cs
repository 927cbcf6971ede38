/*
 * One song entry in the list SongsManager builds: selecting it highlights it, shows YuklePaylas
 * and its delete button, and deselects the previous entry. Deleting asks SongsManager to remove it
 * by UniqID.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;

public class SongsExamples : MonoBehaviour 
{
	public string Ad;
	public tk2dSlicedSprite Buton;
	public TextMeshPro Isim;
	public bool Change;
	public GameObject DelBut;
	public int UniqID;
	void Start () 
	{
	}

	public void ButonAktif()
	{
		if(!Change)
		{
			SongsManager.inst.YuklePaylas.SetActive(true);
			Buton.color = MenuManager.inst.ButColorAkt;
			// ButDeactive runs before TmpSe is replaced, so it greys the previously selected
			// entry, not this one.
			SongsManager.inst.ButDeactive();
			SongsManager.inst.TmpSe = this;
			DelBut.SetActive(true);
			Change = true;
        }
	}
	
	public void ButonPasif()
	{
		Buton.color = MenuManager.inst.ButColorPas;		
		DelBut.SetActive(false);
		Change = false;	
	}

	public void DeleteBut()
	{
		SongsManager.inst.RemoveButton(UniqID);
	}
 
	public void Oturt(int i , bool t)
	{
		// Spacing of 0.9 matches the placement in SongButAdd, so entries keep their stack after
		// removals.
		transform.DOLocalMoveY(i * -0.9f,0.4f);
	}
}
