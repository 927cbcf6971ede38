/*
 * Shows one server-provided news item and lights NewsBoxIcon while it is unseen. Awake restores
 * the last seen ID and image name from PlayerPrefs, and Start schedules CheckForNewMessages, whose
 * response ParseResult turns into LastNews, the title and a sprite. The item counts as new when
 * its ID is higher or its image name differs; OnNewMessageFound then shows the icon. Closing the
 * window, directly or after clicking the item, runs MarkAllNewsToRead to store the current item as
 * seen.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;

public class PGNewsBox : MonoBehaviour 
{
	public GameObject NewsWindow;
	public GameObject NewsBoxIcon;
	[HideInInspector]
	public NewsBoxItem LastNews;
	public SpriteRenderer sRenderer;
	public TextMeshPro tmTitle;
	public int LastNewsID;
	public string LastNewsImage;

	public event System.Action OnNewMessageFound;
	public static PGNewsBox inst = null;

	void Awake()
	{
		inst = this;
		LoadLastNewsID();

		OnNewMessageFound += () => 
		{
			NewsBoxIcon.SetActive(true); 
		};
	}

	void Start()
	{
		Invoke("CheckForNewMessages",.5f);
	}

	public void OpenNewsBox()
	{
		NewsWindow.SetActive(true);
	}

	public void CloseNewsBox()
	{
		NewsWindow.SetActive(false);
		// Closing counts as reading, so the same news will not light the icon again.
		MarkAllNewsToRead();
	}

	public void NewsItem_OnClick()
	{
		if (LastNews.Link.StartsWith("g3d://"))
		{
			var id = System.Convert.ToInt32(LastNews.Link.Replace("g3d://",string.Empty));
			MenuManager.inst.HandleG3DUrl(id);
		}
		else
		{
			Application.OpenURL(LastNews.Link);
		}
		CloseNewsBox();
	}

	public void SaveLastNewsID()
	{
		PlayerPrefs.SetInt("LastNewsID",LastNewsID);
		PlayerPrefs.SetString("LastNewsImage",LastNewsImage);
	}

	public void LoadLastNewsID()
	{
		LastNewsID = PlayerPrefs.GetInt("LastNewsID",0);
		LastNewsImage = PlayerPrefs.GetString("LastNewsImage",string.Empty);
	}

	public void CheckForNewMessages()
	{
		_D.Log("CheckForNewMessages");
		PWS.inst.CheckNews(PolyAnalytics.inst.dID,(res)=>
		{
			ParseResult(res);
		});
	}

	void ParseResult(PWSResponse res)
	{
		if (res.data.ContainsKey("NewsBox"))
		{
			// A value printing as False or false means no news; any other value must be a
			// Dictionary<string, object> or the cast throws.
			if (res.data["NewsBox"].ToString() == "False" || res.data["NewsBox"].ToString() == "false")
				return;

			var newsBoxData = ((Dictionary<string, object>)res.data["NewsBox"]);

			// Every key read below must exist, since the Dictionary indexer throws
			// KeyNotFoundException on a missing one.
			int id = System.Convert.ToInt32(newsBoxData["NewsID"].ToString());

			bool Enabled_iOS = newsBoxData["Enabled_iOS"].ToString().isTrue();
			bool Enabled_Android = newsBoxData["Enabled_Android"].ToString().isTrue();
			bool Enabled_Mac = newsBoxData["Enabled_Mac"].ToString().isTrue();
			bool Enabled_Win = newsBoxData["Enabled_Win"].ToString().isTrue();

			// Only the Android flag decides whether the item is used; the other flags are just
			// stored.
			if (!Enabled_Android)
				return;

			string NewsName_iOS = newsBoxData["NewsName_iOS"].ToString();
			string NewsName_Android = newsBoxData["NewsName_Android"].ToString();
			string NewsName_Mac = newsBoxData["NewsName_Mac"].ToString();
			string NewsName_Win = newsBoxData["NewsName_Win"].ToString();

			string Image_iOS = newsBoxData["Image_iOS"].ToString();
			string Image_Android = newsBoxData["Image_Android"].ToString();
			string Image_Mac = newsBoxData["Image_Mac"].ToString();
			string Image_Win = newsBoxData["Image_Win"].ToString();

			string Link_iOS = newsBoxData["Link_iOS"].ToString();
			string Link_Android = newsBoxData["Link_Android"].ToString();
			string Link_Mac = newsBoxData["Link_Mac"].ToString();
			string Link_Win = newsBoxData["Link_Win"].ToString();

			LastNews = new NewsBoxItem() { 
				NewsID = id,
				NewsName_Android = NewsName_Android, NewsName_iOS = NewsName_iOS, NewsName_Mac = NewsName_Mac, NewsName_Win = NewsName_Win,
				Image_iOS = Image_iOS, Image_Android = Image_Android, Image_Mac = Image_Mac, Image_Win = Image_Win,
				Link_iOS = Link_iOS, Link_Android = Link_Android, Link_Mac = Link_Mac, Link_Win = Link_Win,
				Enabled_Android = Enabled_Android, Enabled_iOS = Enabled_iOS, Enabled_Mac = Enabled_Mac, Enabled_Win = Enabled_Win };

			_D.Log("NewsID: "+ id + " lastnewsID: " + LastNewsID + " Image: " + LastNews.Image + " lastImage: " + LastNewsImage);

			tmTitle.text = LastNews.NewsName;

			// Stored ID 5 with image a.png and incoming ID 5 with b.png still counts as new.
			if (id > LastNewsID || !LastNewsImage.Equals(LastNews.Image))
			{
				// A cached image becomes a sprite at once; otherwise the sprite and event wait for
				// the download callback.
				if (PGTextureExtension.CheckTextureIsCached(LastNews.Image))
				{
					PWS.inst.MakeSprite(LastNews.Image,sRenderer); 

					if (OnNewMessageFound != null)
						OnNewMessageFound();
				}
				else
				{
					// DownloadTexture calls this only once the image has come down and been cached.
					PWS.inst.DownloadTexture(PWS.inst.GetNewsImageUrl(LastNews.Image),LastNews.Image,(success)=>
					{
						PWS.inst.MakeSprite(LastNews.Image,sRenderer);
						
						if (OnNewMessageFound != null)
							OnNewMessageFound();
					},null);	
				}

			}
			else
			{
				if (PGTextureExtension.CheckTextureIsCached(LastNews.Image))
				{
					PWS.inst.MakeSprite(LastNews.Image,sRenderer); 
				}
				else
				{
					// News already seen only gets its image back; the icon stays dark.
					PWS.inst.DownloadTexture(PWS.inst.GetNewsImageUrl(LastNews.Image),LastNews.Image,(success)=>
					{
						PWS.inst.MakeSprite(LastNews.Image,sRenderer);
					},null);	
				}
			}

		}
	}

	public void MarkAllNewsToRead()
	{		
		LastNewsID = LastNews.NewsID;
		LastNewsImage = LastNews.Image;
		NewsBoxIcon.SetActive(false);
		SaveLastNewsID();
	}

}

/// <summary>
/// One news item with name, image, link and enabled values per platform; the properties at the end
/// return the Android ones.
/// </summary>
public struct NewsBoxItem
{
	public int NewsID;

	public string NewsName_iOS;
	public string NewsName_Android;
	public string NewsName_Mac;
	public string NewsName_Win;

	public string Image_iOS;
	public string Image_Android;
	public string Image_Mac;
	public string Image_Win;

	public string Link_iOS;
	public string Link_Android;
	public string Link_Mac;
	public string Link_Win;

	public bool Enabled_iOS;
	public bool Enabled_Android;
	public bool Enabled_Mac;
	public bool Enabled_Win;

	public string NewsName
	{
		get
		{
			return NewsName_Android;
		}
	}

	public string Link
	{
		get
		{
			return Link_Android;
		}		
	}

	public string Image
	{
		get
		{
			return Image_Android;
		}				
	}

	public bool Enabled
	{
		get
		{
			return Enabled_Android;			
		}				
	}
}
