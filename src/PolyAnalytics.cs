/*
 * Sends usage records to a remote endpoint as form posts. Awake sets the static inst and calls
 * Init, which counts this launch and starts a session. Each payload is a dictionary serialized to
 * JSON and passed through Pack (base64, then ROT13). A coroutine posts it in field "d" under a
 * path letter: r for session start, p for the minute ping, e for events and s for game results.
 * Session start, events and game results are posted only when reachability is not NotReachable;
 * once the ping loop starts, it posts without that check.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PGMiniJSON;

public class PolyAnalytics : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Awake, and other components reach this one through it.
	/// </summary>
	public static PolyAnalytics inst = null;

	public string AppID_Android;
	public string AppID_IOS;
	 public readonly string SDKVer = "101";
	public readonly string Client = "Unity";
	public readonly string SERVER_URL = "https://cloud.analytics.example/pga";

	/// <summary>
	/// Holds the last value computed by the AppLaunch getter.
	/// </summary>
	public int launch = 0;

	public int AppVer_Android = 0;
	public int AppVer_IOS = 0;

	/// <summary>
	/// Captured once in Init and sent as "_app_launch" in every GetData payload.
	/// </summary>
	[HideInInspector]
	public int _appLaunch;

	/// <summary>
	/// Returns AppVer_Android whatever the platform.
	/// </summary>
	public int AppVer
	{
		get { return AppVer_Android; }
	}

	/// <summary>
	/// Returns AppID_Android whatever the platform; Init refuses to start when this is null or
	/// empty.
	/// </summary>
	public string AppID
	{
		get { return AppID_Android; }
	}

	/// <summary>
	/// Both carrier and local-area reachability count as connected; only NotReachable counts as
	/// offline.
	/// </summary>
	public bool isConnectionAvailable
	{
		get { 
			return (Application.internetReachability != NetworkReachability.NotReachable);
		}
	}

	/// <summary>
	/// Reads a GUID persisted under "PGA_dID". A new one is created and stored when the stored
	/// value is missing, empty or shorter than 10 characters; a GUID string is 36 characters, so it
	/// passes on later reads.
	/// </summary>
	public string dID
	{
		get
		{
			string indentifier = PlayerPrefs.GetString("PGA_dID", string.Empty);
			if (string.IsNullOrEmpty(indentifier))
			{
				indentifier = System.Guid.NewGuid().ToString();
				PlayerPrefs.SetString("PGA_dID", indentifier);
			}
			else if (indentifier.Length < 10)
			{
				indentifier = System.Guid.NewGuid().ToString();
				PlayerPrefs.SetString("PGA_dID", indentifier);
			}
			
			return indentifier;
		}
	}

	#region "LAUNCH"

	/// <summary>
	/// Reading this has side effects: each get increments and stores the "PGA_AppLaunch" counter,
	/// so it must be read once per launch, as Init does. From a count of 2 onward, it also
	/// schedules ShRate 5 seconds later.
	/// </summary>
	public int AppLaunch
	{
		get
		{
			launch = PlayerPrefs.GetInt("PGA_AppLaunch", 0);
			launch += 1;
			if(launch >= 2)
			{
				Invoke("ShRate",5);
			}
			PlayerPrefs.SetInt("PGA_AppLaunch",launch);
			return launch;
		}
	}

	/// <summary>
	/// Called by name through Invoke, so renaming it silently breaks the delayed rating prompt.
	/// </summary>
	public void ShRate()
	{
		Engine.inst.Rs.ShowWindow();
	}
	#endregion "LAUNCH"


		public string Device
		{
			get{ return SystemInfo.deviceModel; }
		}

	#region "OS_NAME_VER"

	public string OSName
	{
		get
        {
			// Reports "Android" on every platform.
			return "Android";
        }
	}

	public string OSVer
	{
		get{ return SystemInfo.operatingSystem; }
	}

	#endregion "OS_NAME_VER"

	public string Carrier
	{
		get{ return string.Empty; }
	}

	public string Locale
	{
		get{ return Application.systemLanguage.ToString(); }
	}

	public string Resolution
	{
		// For example, a screen 1080 pixels wide and 1920 tall gives "1080x1920".
		get{ return string.Format("{0}x{1}", Screen.width, Screen.height) ; }
	}

	private void Awake () 
	{
		inst = this;
		Init ();
	}

	public void Init ()
	{
		// Without an AppID nothing is counted or sent: the launch counter is not incremented and
		// no session starts.
		if(string.IsNullOrEmpty(AppID))
		{
			Debug.LogError("PolyAnalytics: AppID is not assigned!!!");
			return ;
		}

		// Read before StartSession because GetData includes _appLaunch in the first record.
		_appLaunch = AppLaunch;
		StartSession();
	}

	public void StartSession()
	{
		// With no connection at this moment, neither the start record nor the ping loop begins,
		// and nothing here retries later.
		if(this.isConnectionAvailable)
		{
			string data = GetData();
			string url = GetURL("r");
			
			HttpPost(data, url);
			// The loop sends its first ping straight away, so a session start posts "r" and then
			// "p" in the same frame.
			StartCoroutine(_ping());
		}
	}

	/// <summary>
	/// Starts at 1 and rises by one after each ping, so pings carry 1, 2, 3… one minute apart.
	/// </summary>
	int SessionID = 1;
	
	IEnumerator _ping()
	{
		// Runs until the GameObject is deactivated or destroyed.
		while(true)
		{
			SendPingData();
			SessionID ++;
			
			yield return new WaitForSeconds(60);
		}
	}
	
	public void SendPingData()
	{
		string data = GetData(true);
		string url = GetURL("p");

		HttpPost(data, url);
	}


	/// <summary>
	/// Unlike GetData, this sends only the app id, identifier, event name, value and device model.
	/// </summary>
	public void RecordEvent(string EventName, string value)
	{
		if(this.isConnectionAvailable)
		{
			var json = new Dictionary<string, object>();
			json.Add("_appid", AppID);
			json.Add("_did", dID);
			json.Add("EventName", EventName);
			json.Add("EventValue", value);
			json.Add("_device", Device);
			
			string jData = Json.Serialize(json);
			jData = Pack(jData);
			json.Clear();
			json = null;

			string url = GetURL("e");
			HttpPost(jData, url);				
		}
	}

	/// <summary>
	/// The score goes as a string together with the platform from OSName.
	/// </summary>
	public void RecordGamePlayed(int score = 0)
	{
		if(isConnectionAvailable)
		{
			var json = new Dictionary<string, object>();
			json.Add("_appid", AppID);
			json.Add("_did", dID);
			json.Add("score", score.ToString());
			json.Add("platform", OSName);
			
			string jData = Json.Serialize(json);
			jData = Pack(jData);
			json.Clear();
			json = null;
			
			string url = GetURL("s");
			HttpPost(jData, url);
		}
	}

	public string GetURL(string path)
	{
		return string.Format("{0}/{1}", SERVER_URL, path) ;
	}

	/// <summary>
	/// Builds the full device and app record; the timezone is always empty. Passing session true
	/// adds the current SessionID, which only SendPingData does.
	/// </summary>
	public string GetData(bool session = false)
	{
		var json = new Dictionary<string, string>();
		json.Add("_appid", AppID);
		json.Add("_did", dID);
		json.Add("_app_launch", _appLaunch.ToString());
		
		json.Add("_device", Device);
		json.Add("_os", OSName);
		json.Add("_os_version", OSVer);
		json.Add("_carrier", Carrier);
		
		json.Add("_resolution", Resolution);
		json.Add("_locale", Locale);
		json.Add("_timezone", string.Empty);
		
		json.Add("_version", AppVer.ToString());
		
		if(session)
		    json.Add("_sessionID", SessionID.ToString());
		
		string jData = Json.Serialize(json);
		jData = Pack(jData);
		json.Clear();
		json = null;

		return jData;
	}
	
	public void HttpPost(string data, string url)
	{
		// Returns immediately; the post runs as a coroutine on this component.
		StartCoroutine(_httppost(data, url));
	}
	
	IEnumerator _httppost(string jData,string url)
	{
		var form = new WWWForm();
		Hashtable headers = form.headers;

		//Append necessary headers for POST request
		headers.Add("User-Agent", "PWSClient");
		
		var dic = new Dictionary<string, string>();
		foreach (var key in headers.Keys) 
		{
			// The WWW constructor takes a string dictionary, so the Hashtable headers, including
			// the added User-Agent, are copied over.
			dic.Add(key.ToString(), headers[key].ToString());
		}
	
		form.AddField("d", jData);
		
		byte[] rawData = form.data;
		WWW www = new WWW(url, rawData, dic);
		
		// Waits for the request to finish; the response is not inspected before disposal.
		yield return www;
		
		www.Dispose();
		www = null;
	}


	#region "PACKAGING"	
	/// <summary>
	/// Reverses Pack. ROT13 is its own inverse, so the same rot serves both directions.
	/// </summary>
	public static string UnPack(string s)
	{
		//UnROT13 it
		s = rot(s);
		//Convert from base64
		return base64_decode(s);
	}
	/// <summary>
	/// Digits, "+", "/" and "=" in the base64 text pass through rot unchanged, so UnPack can still
	/// decode the result.
	/// </summary>
	public static string Pack(string s)
	{
		//Convert to base64
		s = base64_encode(s);
		//ROT13 encode
		return rot(s);
	}
	
	public static string rot(string input)
	{
		StringBuilder output = new StringBuilder();
		Regex regExp = new Regex("[A-Za-z]");
		
		foreach (char chr in input)
		{
			if (regExp.IsMatch(chr.ToString()))
			{
				// Masking with 0xDF uppercases the letter. Subtracting 52 and taking mod 26 shifts
				// it 13 places in the alphabet, and adding back the case bit plus 65 restores
				// case. For example, 'A' (65) gives 13, then 13+0+65=78, 'N'; 'n' (110) gives
				// 78-52=26, mod 26 is 0, then 0+32+65=97, 'a'.
				int cc = ((chr & 0xDF) - 52) % 26 + (chr & 32) + 65;
				output.Append((char)cc);
			}
			else
			{
				output.Append(chr);
			}
		}
		
		return output.ToString();
	}
	
	public static string base64_decode(string s)
	{
		// Throws FormatException when the input is not valid base64.
		byte[] data = Convert.FromBase64String(s);
		return Encoding.UTF8.GetString(data);
	}
	
	public static string base64_encode(string s)
	{
		byte[] data = Encoding.UTF8.GetBytes(s);
		return Convert.ToBase64String(data);
	}
	#endregion "PACKAGING"
}
