/*
 * Builds and lays out the song entries: SongButAdd instantiates SongBut under Cont, gives it the
 * next id from LastUi and stacks it 0.9 units below the last one. RemoveButton destroys an entry
 * by id and moves the rest back into place through Recalculate. TmpSe tracks the selected entry.
 */
using UnityEngine;
using System.Collections.Generic;
public class SongsManager : MonoBehaviour 
{
	public static SongsManager inst = null;

	
	private GameObject SongButPref;
	public GameObject SongBut;
	public List<SongsExamples> MySongs = new List<SongsExamples>();
	public Transform Cont;
	public SongsExamples TmpSe;
	public int LastUi; // 0 = Current Song , 1 = Last Song

	public GameObject YuklePaylas;

	void Awake()
	{
		inst = this;
	}


	void Update () 
	{
		// The O key adds an entry.
		if(Input.GetKeyDown(KeyCode.O))
		{
			SongButAdd();
		}
	}
 
	public void SongButAdd()
	{
		// Incremented before use, so the first entry gets id 1 and the label "Example 1"; ids are
		// not reused after removal.
		LastUi++;
		SongButPref = Instantiate(SongBut);
		SongsExamples SeRef = SongButPref.GetComponent<SongsExamples>();
		SeRef.UniqID = LastUi;
		SeRef.Isim.text = "Example "+ LastUi;
		SongButPref.transform.parent = Cont.transform;
		// y is the count before adding times -0.9, so the third entry sits at -1.8.
		SongButPref.transform.localPosition = new Vector3(-2.331131f, MySongs.Count * -0.9f, 0.1f);
		MySongs.Add(SeRef);
	}
 

	public void ButDeactive()
	{
 		if(TmpSe != null)
		{
			TmpSe.ButonPasif();
		}
	}

	public void RemoveButton(int sil)
	{
		YuklePaylas.SetActive(false);
		for(int i = 0 ; i < MySongs.Count ; i++)
		{
			if(MySongs[i] != null)
			{
				if(MySongs[i].UniqID == sil)
				{
					// Destroy takes effect at frame end, while RemoveAt drops the entry from the
					// list at once so that Recalculate restacks only the rest.
					Destroy(MySongs[i].gameObject);
					MySongs.RemoveAt(i);
					Recalculate(false);
				}
			}
		}

	}

	public void Recalculate(bool t)
	{
		for(int i = 0 ; i < MySongs.Count ; i++)
		{
			if(MySongs[i] != null)
			{
				MySongs[i].Oturt(i , t);
			}
		}
	}
}
