/*
 * Lists, loads, saves and deletes song files (.bcs JSON) in a MySongs folder under
 * persistentDataPath, and shows them beside built-in example presets in two scrollable windows.
 * Awake creates the folder, caches its file list and opens the Examples section. Tab presses go
 * through ChangeMode to SectionChanged, which waits 0.3 seconds, then rebuilds the active window's
 * items from the cached lists. Every file write or delete raises OnFileSystemChanged, whose
 * handler reloads the cache. Loading turns the JSON back into MenuManager and Settings state;
 * SerializeTimeline produces the same keys from that state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using PGMiniJSON;

public class PGFileManager : MonoBehaviour 
{
	/// <summary>
	/// Picks the window that UpdateFileList fills and the loader that LoadSelectedFile uses.
	/// </summary>
	public eSongItemOwner ActiveWindow = eSongItemOwner.Examples;
	
	public PGSaveDialog saveDialog;
	
    public Transform Content_Example;
    public tk2dUIScrollableArea scroll_Example;
	
	public Transform Content_MySongs;
	public tk2dUIScrollableArea scroll_MySongs;
	
	public GameObject pfMySongItem;
		
	/// <summary>
	/// Cache of the .bcs files on disk, newest first; it is refilled only by UpdateSongFromLocal.
	/// </summary>
	List<FileInfo> SongsFileList = new List<FileInfo> ();
	/// <summary>
	/// One item per MySongs entry, where each item's arrayID equals its index here, so
	/// DeleteSelectedFile can remove by arrayID.
	/// </summary>
	public List<PGSongItem> SongsList = new List<PGSongItem> ();
	
	public List<PGSongItem> OrnPresetList = new List<PGSongItem> ();
	/// <summary>
	/// Example names and their info texts are read as parallel lists, so OrnekPresetInfo needs at
	/// least as many entries as OrnekPresets.
	/// </summary>
	public List<string> OrnekPresets = new List<string> ();
	public List<string> OrnekPresetInfo = new List<string> ();
	

    public PGSongItem LastSelected;
    /// <summary>
    /// Set true when UpdateFileList rebuilds a window and false when the file system changes.
    /// </summary>
    [HideInInspector]
    public bool fileListUpdated;
	
	[HideInInspector]
	public string SONG_FOLDER;
	
    //Prop Stuffs
    public int SelectedP = 0;
    public GameObject[] Pages;
    public ButonChange[] Buts;

    public GameObject Window_Example;
	public GameObject Window_MySongs;
	
	public GameObject goLoading;
	public GameObject goNotFound;
	public GameObject SongEkle;
	public GameObject SongEklePar;
	public GameObject CreateNewSong;

    #region Events

	/// <summary>
	/// Set in Awake and used as the shared instance by other components.
	/// </summary>
	public static PGFileManager inst = null;
    public event Action OnFileSystemChanged;

    #endregion

    #region Unity Methods

    /// <summary>
    /// Order matters here: the folder must exist before GetSongListInDirectory reads it, and the
    /// handler is subscribed before any file event can fire.
    /// </summary>
    void Awake()
    {
        inst = this;
        CheckSongsFolder();
        OnFileSystemChanged += Action_OnFileSystemChanged;
        UpdateSongFromLocal ();

        SectionChanged(eSongItemOwner.Examples);

    }

    #endregion
	
	public void Songs()
	{
	}
	
    bool switchInProg = false;
	/// <summary>
	/// r indexes Buts; only 0 (Examples) and 1 (MySongs) start a section switch, while any other
	/// index only changes which button looks active.
	/// </summary>
	public void ChangeMode(int r)
	{
		// A switch is already pending, so this tab press is dropped before the tabs change. The
		// delayed callback in SectionChanged resets the flag.
		if (switchInProg) {
			return;
		}
		for (int i = 0; i < Buts.Length; i++) {
			Buts[i].Pasif();
		}
		
		Buts[r].Aktif();

        switch (r)
		{
		case 0:

			switchInProg = true;

			ActiveWindow = eSongItemOwner.Examples;
			SectionChanged(ActiveWindow);

			SongEkle.SetActive(false);
			break;
		case 1:

			switchInProg = true;
			
			ActiveWindow = eSongItemOwner.MySongs;
			SectionChanged(ActiveWindow);
			SongEkle.SetActive(false);
			break;
		}
	}
	
	/// <summary>
	/// Replaces the cache rather than appending, so repeated file events never duplicate entries.
	/// </summary>
	private void UpdateSongFromLocal()
	{
		SongsFileList.Clear (); // Clear the list first.
		SongsFileList.AddRange (GetSongListInDirectory ()); // Add here...
	}
	
	/// <summary>
	/// id is the example item's arrayID, which starts at 1, so the first example loads the resource
	/// "OrnPreset/Ornek1". Presets carry no NoteRes or Rhythms keys, so each chord gets resolution
	/// 8.
	/// </summary>
	public void LoadOrnPreset(int id)
	{
		TextAsset asset = Resources.Load<TextAsset> ("OrnPreset/Ornek" + id);

		var deserialized = (Dictionary<string, object>)Json.Deserialize(asset.text);
		// Called before anything is added, so the preset replaces the current timeline.
		MenuManager.inst.HepsiniSil ();

		if(deserialized.ContainsKey("Chords"))
		{
			
			
			List<object> chrd = (List<object>)deserialized["Chords"];
			chrd.PGEach(c => {
				int chordId = Convert.ToInt32(c);
				MenuManager.inst.AkorEkleByID (chordId, 8, true);
			});
		}

		if(deserialized.ContainsKey("Bpm"))
		{
			MenuManager.inst.Tl.Tempo = Convert.ToInt32( deserialized["Bpm"].ToString());
			MenuManager.inst.Tl.TmpTempo = MenuManager.inst.Tl.Tempo;
			MenuManager.inst.Tl.UpdateKadran();
		}

		// A missing StrArp key resets the mode to 0 rather than keeping the previous one.
		if(deserialized.ContainsKey("StrArp"))
		{
			Settings.inst.StrArp = Convert.ToInt32( deserialized["StrArp"].ToString());
			Settings.inst.AtrArpSet();
		}
		else
		{
			Settings.inst.StrArp = 0;
			Settings.inst.AtrArpSet();
		}


		if(deserialized.ContainsKey("StrType"))
		{
			MenuManager.inst.StrTyp = Convert.ToInt32(deserialized["StrType"].ToString());
			MenuManager.inst.StrButs[MenuManager.inst.StrTyp].ActiveCall(true);
		}
		
		if(deserialized.ContainsKey("ArpType"))
		{
			MenuManager.inst.ArpTyp = Convert.ToInt32(deserialized["ArpType"].ToString());
			MenuManager.inst.ArpButs[MenuManager.inst.ArpTyp].ActiveCall(true);
		}

	}
	
	public void OpenExamples()
	{
		UpdateFileList ();
		Window_Example.SetActive (true);
		
		if(LastSelected != null)
		{
			LastSelected.NotSelect();
			LastSelected = null;
		}
	}
	
	public void OpenMySongs()
	{
		UpdateFileList ();
		Window_MySongs.SetActive (true);
		
		if(LastSelected != null)
		{
			LastSelected.NotSelect();
			LastSelected = null;
		}
	}
	
	/// <summary>
	/// Runs on every FireFileSystemChanged; it refreshes the cached file list but does not rebuild
	/// any window's items.
	/// </summary>
	void Action_OnFileSystemChanged()
	{
		fileListUpdated = false;
		UpdateSongFromLocal();
	}

    #region File System Logic

    void CheckSongsFolder()
    {
		SONG_FOLDER = Path.Combine(Application.persistentDataPath, "MySongs");
		if (!Directory.Exists (SONG_FOLDER)) 
		{
			Directory.CreateDirectory(SONG_FOLDER);
		}
    }

    /// <summary>
    /// Builds the tail of a saved file name: five characters drawn from the 62 letters and digits
    /// (Range is exclusive at the top, so indices 0 to 61), then the ToUnixTimestamp value. For
    /// example "-aB3x9_123.bcs", or "_123.bcs" when dateOnly is true.
    /// </summary>
    public string GetRandomSuffix(bool dateOnly = false)
    {
        long unixTime = DateTime.Now.ToUnixTimestamp();
        if (!dateOnly)
        {
            string str = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            string str_final = string.Empty;
            for (int i = 0; i < 5; i++)
            {
                int charIndex = UnityEngine.Random.Range(0, str.Length);
                str_final += str[charIndex];
            }

            return string.Format("-{0}_{1}.bcs",  str_final, unixTime);
        }

		return string.Format("_{0}.bcs", unixTime);
    }
	
    public string GetDataFolder()
    {
		return SONG_FOLDER;
    }

    /// <summary>
    /// Gives "Song_" followed by hours and minutes, then day, month and year, as one name.
    /// </summary>
    public string DateTimeAsFilename()
    {
		return "Song_" + DateTime.Now.ToString("HHmm_ddMMyyyy");
    }

    /// <summary>
    /// Keeps only ASCII letters, digits and spaces, so "My-Song!" becomes "MySong" and an input
    /// made only of other characters yields an empty string.
    /// </summary>
    public string Replace(string str)
    {
        String valid = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789 ";
        String result = string.Empty;

        for (int i = 0; i < str.Length; i++)
        {
            String temp = str.Substring(i, 1);
            if (valid.IndexOf(temp) >= 0)
            {
                result = result + temp;
            }
        }

        return result;
    }
	
	/// <summary>
	/// Create new instance of Song item.
	/// </summary>
	/// <returns>The new song item.</returns>
	/// <param name="content">Content.</param>
	/// <param name="pos">Position.</param>
	public GameObject CreateNewSongItem(Transform content, Vector3 pos, bool mySongs = false)
	{
        GameObject songItem = Instantiate(pfMySongItem);
        songItem.transform.SetParent(content);
        songItem.transform.PGSetLocalPos(pos);
		return songItem;
	}

    /// <summary>
    /// Cuts at the last dash, which CreateFile's suffix begins with: "Intro-aB3x9_123.bcs" gives
    /// "Intro". A name with no dash is returned whole, extension included.
    /// </summary>
    public string GetPrettyFileName(string fname)
    {
        int lastIndex = fname.LastIndexOf("-");
        if (lastIndex > -1)
        {
            return fname.Substring(0, lastIndex);
        }
        return fname;
    }

    /// <summary>
    /// A missing file is not an error; the change event still fires unless fireEvent is false.
    /// </summary>
    public void DeleteFile(string fname, bool fireEvent = true)
    {
        if (File.Exists(fname))
        {
            File.Delete(fname);
        }

        if (fireEvent)
        {
            FireFileSystemChanged();
        }
    }

    /// <summary>
    /// Appends the random suffix so the same name can be saved more than once, e.g. "Intro" is
    /// written as "Intro-aB3x9_123.bcs" inside the song folder.
    /// </summary>
    public void CreateFile(string fname, string content)
    {
        string _fname = string.Format("{0}{1}", fname, GetRandomSuffix());

        _fname = Path.Combine(GetDataFolder(), _fname);
        File.WriteAllText(_fname, content);
        FireFileSystemChanged();
    }

    public void FireFileSystemChanged()
    {
        if (OnFileSystemChanged != null)
        {
            OnFileSystemChanged();
        }
    }

    /// <summary>
    /// Only *.bcs files are listed; the comparer takes f2 against f1, so the newest creation time
    /// comes first.
    /// </summary>
    public FileInfo[] GetSongListInDirectory()
    {
        string songsDirectory = GetDataFolder();
        DirectoryInfo directoryInfo = new DirectoryInfo(songsDirectory);
		FileInfo[] fileInfo = directoryInfo.GetFiles("*.bcs");
        Array.Sort<FileInfo>(fileInfo, (FileInfo f1, FileInfo f2) => f2.CreationTime.CompareTo(f1.CreationTime));
		return fileInfo;
    }
	
    #endregion
	
    /// <summary>
    /// Song Item's selected, changed this to track item in SongsList.(array)
    /// </summary>
    /// <param name="_SongItem">_song item.</param>
    public void SelectedItem(PGSongItem _SongItem)
    {
        if (LastSelected != null)
        {
            LastSelected.NotSelect();
        }
        LastSelected = _SongItem;
    }

    #region Load
    /// <summary>
    /// If the timeline already holds chords, the load is handed to the delegate passed to the
    /// message box instead of running now; otherwise it runs at once. Either way the active window
    /// decides between a file and an example preset.
    /// </summary>
    public void LoadSelectedFile()
    {
        if (MenuManager.inst.TimelineChrds.Count > 0)
        {
            PGMessageBoxManager.inst.ShowMessage(string.Empty,
                "Timeline will be cleared\nDo you want to continue?",
                true,
                true,
                false,
                "YES",
                "NO",
                delegate ()
                {

                    if (ActiveWindow == eSongItemOwner.MySongs)
                    {
                        LoadFile(LastSelected);
                    }
                    else if (ActiveWindow == eSongItemOwner.Examples)
                    {
                        LoadOrnPreset (LastSelected.arrayID);
                    }
                });

            return;
        }
        else
		{
			if(ActiveWindow == eSongItemOwner.MySongs)
			{
				LoadFile(LastSelected);
			}
			else if(ActiveWindow == eSongItemOwner.Examples)
			{
				LoadOrnPreset (LastSelected.arrayID);
			}
		}
    }

    public void LoadFile(PGSongItem fSongItem)
    {
        string content = File.ReadAllText(fSongItem.fileName);
        _INT_Load(content);
    }

    /// <summary>
    /// Rebuilds the timeline from JSON in the layout SerializeTimeline writes. Chords and NoteRes
    /// are paired by index; with no NoteRes every chord gets 8. Rhythms follow as four-element
    /// lists, then tempo and strum or arpeggio settings. Recalculate(true) runs last, after all
    /// blocks are added.
    /// </summary>
    internal void _INT_Load(string str)
    {
        var deserialized = (Dictionary<string, object>)Json.Deserialize(str);
        MenuManager.inst.HepsiniSil();
		
        List<int> chrd = new List<int>();
        if (deserialized.ContainsKey("Chords"))
        {
            List<object> _chordData = (List<object>)deserialized["Chords"];
            _chordData.PGEach(c =>
            {
                chrd.Add(Convert.ToInt32(c));
            });
        }

        List<int> notRes = new List<int>();
        if (deserialized.ContainsKey("NoteRes"))
        {
            List<object> resData = (List<object>)deserialized["NoteRes"];
            resData.PGEach(c =>
            {
                notRes.Add(Convert.ToInt32(c));
            });
        }

        // i advances once per chord, so chord 0 takes notRes[0], chord 1 takes notRes[1], and so
        // on.
        bool hasRes = notRes.Count > 0;
        int i = 0;
        chrd.PGEach(c =>
        {
            MenuManager.inst.AkorEkleByID(c, (hasRes ? notRes[i] : 8));
            i++;
        });

        #region Rhytm

        if (deserialized.ContainsKey("Rhythms"))
        {
            List<object> rhyt = (List<object>)deserialized["Rhythms"];

            rhyt.PGEach(r =>
            {
                //Kind of RhytPatern 
                string strPatt = ((List<object>)r)[0].ToString();

                //Length, in blocks
                int kac = Convert.ToInt32(((List<object>)r)[1].ToString());

                //Name shown on the block
                string isim = ((List<object>)r)[2].ToString();

                //0 = Str , 1 = Arp
                int tip = Convert.ToInt32(((List<object>)r)[3].ToString());

                MenuManager.inst.RhytmEkleByPatern(strPatt, kac, isim, tip);
            });

        }

        if (deserialized.ContainsKey("Bpm"))
        {
            MenuManager.inst.Tl.Tempo = Convert.ToInt32(deserialized["Bpm"].ToString());
            MenuManager.inst.Tl.TmpTempo = MenuManager.inst.Tl.Tempo;
            MenuManager.inst.Tl.UpdateKadran();
        }

        if (deserialized.ContainsKey("StrArp"))
        {
            Settings.inst.StrArp = Convert.ToInt32(deserialized["StrArp"].ToString());
            Settings.inst.AtrArpSet();
        }
        else
        {
            Settings.inst.StrArp = 0;
            Settings.inst.AtrArpSet();
        }
        if (deserialized.ContainsKey("StrType"))
        {
            MenuManager.inst.StrTyp = Convert.ToInt32(deserialized["StrType"].ToString());
            MenuManager.inst.StrButs[MenuManager.inst.StrTyp].ActiveCall(true);
        }
        if (deserialized.ContainsKey("ArpType"))
        {
            MenuManager.inst.ArpTyp = Convert.ToInt32(deserialized["ArpType"].ToString());
            MenuManager.inst.ArpButs[MenuManager.inst.ArpTyp].ActiveCall(true);
        }

        MenuManager.inst.Recalculate(true);

        #endregion
    }
	
	
	
	/// <summary>
	/// Renumbers from 0 so each arrayID matches its index after RemoveAt has shifted the list.
	/// </summary>
	public void UpdateArrayIDs()
	{
		for(int i = 0; i < SongsList.Count; i++)
		{
			SongsList[i].arrayID = i;
		}
	}
	
    #endregion

    #region Delete

    /// <summary>
    /// Example items return early, so only user files are deleted. arrayID is read before
    /// UpdateArrayIDs runs: the file, its item and its list entry all go by the old index, and the
    /// rest are renumbered after.
    /// </summary>
    public void DeleteSelectedFile()
    {
        if (LastSelected != null)
        {
            if (LastSelected.isExample)
            {
                //Can't delete
                return;
            }
            DeleteFile(LastSelected);

			_D.Log("LastSelected.arrayID :" + LastSelected.arrayID + " songs c:" + SongsList.Count);
			
			Destroy(SongsList[LastSelected.arrayID].gameObject);
			SongsList.RemoveAt(LastSelected.arrayID);
			
			
			
            Recalculate();
            LastSelected = null;
			UpdateArrayIDs();
			FireFileSystemChanged();

			if(SongsList.Count > 0)
			{
				// Content length runs to the last item's y plus a margin of 3, but never below the
				// visible area, so a short list still fits the view.
				float cLength = Mathf.Abs(SongsList[SongsList.Count-1].transform.localPosition.y) + 3f;
				scroll_MySongs.ContentLength = Mathf.Max(cLength,scroll_MySongs.VisibleAreaLength);
			}
			else
			{
				scroll_MySongs.ContentLength = 1f;
			}

			// With fewer than five items left, the scroll position returns to the top.
			if(SongsList.Count < 5)
				scroll_MySongs.Value = 0f;
		}
    }

    void DeleteFile(PGSongItem lastSelected)
    {
        DeleteFile(lastSelected.fileName);
    }

    #endregion

    #region Save

    /// <summary>
    /// Copies the pending TmpTempo into Tempo first, so the saved Bpm is the tempo shown. An empty
    /// timeline is refused because SerializeTimeline would return an empty string.
    /// </summary>
    public void OpenSaveDialog()
    {
        MenuManager.inst.Tl.Tempo = MenuManager.inst.Tl.TmpTempo;
        MenuManager.inst.Tl.UpdateKadran();

        if (MenuManager.inst.TimelineChrds.Count == 0)
        {
            PGMessageBoxManager.inst.ShowMessage(string.Empty,
           "Please add some chords\nto timeline before save!",
           true,
           false,
           false,
           "OK",
           string.Empty,
           null);
            return;
        }
        saveDialog.gameObject.SetActive(true);
        
    }

    public void SaveSongFile(string fName)
    {
        SaveFile(fName);
        this.LastSelected = null;
        SongEkle.SetActive(false);
        Content_MySongs.PGSetLocalPosY(0f);
    }

    /// <summary>
    /// After the file is written and the cache reloaded, ChangeMode(1) switches to MySongs, which
    /// rebuilds its items from the new list.
    /// </summary>
    public void SaveFile(string fname)
    {

        CreateFile(fname, SerializeTimeline());
        ChangeMode(1);
    }

    /// <summary>
    /// Clears all children of the active content, then places one item per entry down the list in
    /// steps of 0.9. With three songs, y is 0, -0.9 and -1.8, currY ends at -2.7 and the content
    /// length is 5.7. MySongs items are numbered from 0 and examples from 1, to match
    /// LoadOrnPreset's resource names.
    /// </summary>
    private void UpdateFileList()
    {
		NotFound_Hide ();
		
        LastSelected = null;
        float currY = 0f;
        const float stepY = 0.9f;
        fileListUpdated = true;
        Transform Content = (ActiveWindow == eSongItemOwner.Examples ? Content_Example : Content_MySongs);
        tk2dUIScrollableArea activeScroll = (ActiveWindow == eSongItemOwner.Examples ? scroll_Example : scroll_MySongs);

        Content.PGDestroyAllChilds();

        if (ActiveWindow == eSongItemOwner.MySongs)
        {
            // With no song files the not-found panel shows, and the method returns before the
            // scroll position is reset.
            if (!SongsFileList.PGAny()) 
			{
				NotFound_Show();
				return;
			}
				
            SongsList.Clear();
            int i = 0;

			SongsFileList.PGEach (fi => {

                Vector3 itemPos = new Vector3(-2.33f, currY, 0.1f);
				GameObject addedItem = CreateNewSongItem(Content,itemPos);

				PGSongItem item = addedItem.GetComponent<PGSongItem>();
				item.Setup(fi.Name, fi.CreationTime, fi.FullName, false);

				item.arrayID = i;
				currY -= stepY;
				SongsList.Add(item);
				i++;
			});
			
            activeScroll.ContentLength = Mathf.Abs(currY) + 3f;
        }
		else if (ActiveWindow == eSongItemOwner.Examples && OrnekPresets.Count > 0)
        {
			OrnPresetList.Clear();
			int i = 1;

			OrnekPresets.PGEach (pr => 
			{
                Vector3 itemPos = new Vector3(-2.33f, currY, 0.1f);
                GameObject addedItem = CreateNewSongItem(Content, itemPos);
				PGSongItem item = addedItem.GetComponent<PGSongItem>();

                string info = OrnekPresetInfo[i - 1];
                item.Setup(pr, null, string.Empty, false, true, info);

                item.arrayID = i;
                currY -= stepY;
                OrnPresetList.Add(item);
                i++;
            });

            activeScroll.ContentLength = Mathf.Abs(currY) + 3f;
        }
        activeScroll.Value = 0f;
    }

    /// <summary>
    /// Writes chords and their note resolutions as two parallel lists, then one four-element list
    /// per rhythm block, in the order _INT_Load reads them. Only the StrType or the ArpType key is
    /// written, chosen by StrArp, so on load the other type keeps its current value.
    /// </summary>
    public string SerializeTimeline()
    {

        if (MenuManager.inst.TimelineChrds.Count > 0)
        {
			Dictionary<string, object> dataObject = new Dictionary<string, object>();
			
            List<object> aList = new List<object>();

            List<object> resList = new List<object>();

            List<object> RhytList = new List<object>();
			
            MenuManager.inst.TimelineChrds.PGEach(chr =>{

                aList.Add(chr.ChrID);
                resList.Add(chr.NotRes);

            });

            MenuManager.inst.TimelineRhyt.PGEach(rhy =>{

                List<object> _localList = new List<object>();

                _localList.Add(rhy.serialize());
                _localList.Add(rhy.Kac);
                _localList.Add(rhy.Ad.text);
                _localList.Add(rhy.StrTip);

                RhytList.Add(_localList);
            });

            
			dataObject.Add("Chords", aList);
			dataObject.Add("NoteRes", resList);
			dataObject.Add("Rhythms", RhytList);
			dataObject.Add("Bpm", MenuManager.inst.Tl.Tempo);
            dataObject.Add("StrArp", Settings.inst.StrArp);
            if (Settings.inst.StrArp == 0)
            {
				dataObject.Add("StrType", MenuManager.inst.StrTyp);
            }
            else
            {
				dataObject.Add("ArpType", MenuManager.inst.ArpTyp);
            }

			return Json.Serialize(dataObject);
        }
        return string.Empty;
    }

	/// <summary>
	/// Calls Oturt with each item's current index and skips null entries.
	/// </summary>
	public void Recalculate()
	{
		for(int i = 0; i < SongsList.Count; i++)
		{
			if(SongsList[i] != null)
				SongsList[i].Oturt(i);
		}
	}

    #endregion
	
	#region Loading
	
	public void Loading_Show()
	{
		goLoading.SetActive(true);
	}
	public void Loading_Hide()
	{
		goLoading.SetActive(false);
	}
	
	public void NotFound_Show()
	{
		goNotFound.SetActive(true);
	}
	public void NotFound_Hide()
	{
		goNotFound.SetActive(false);
	}
	
	#endregion Loading
	//Section Switch
	
	//Update file list for all sections.
	public void SectionChanged(eSongItemOwner section)
	{
		//Sloppy timing.
		Loading_Show();
		Window_Example.gameObject.SetActive(false);
		Window_MySongs.gameObject.SetActive(false);

		PGTaskManager.inst.TimedMethod(0.3f,()=>{
			
			ActiveWindow = section;
			switch(ActiveWindow)
			{
				case eSongItemOwner.MySongs:
					OpenMySongs();
				break;
				case eSongItemOwner.Examples:
					OpenExamples();
					break;
			}
			switchInProg = false;
			Loading_Hide();
		});
	}
	

}
