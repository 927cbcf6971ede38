/*
 * A client for the app's web service and image cache, where each request runs as a coroutine on
 * this object using Unity's WWW and reports back through callbacks. A post serialises a string
 * dictionary to JSON, packs it with Base64 followed by a ROT13 letter rotation, and sends it as
 * form field d. Replies are parsed into PWSResponse, which unpacks any success data by reversing
 * those steps. The named service calls build their endpoint URLs and payloads and give HttpPost a
 * callback that decides between success and error. Downloaded textures are written as PNG files
 * under persistentDataPath by key and read back into sprites.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PGMiniJSON;
using System;
using System.Text.RegularExpressions;

public class PWS : MonoBehaviour
{
    public static PWS inst = null;
    [HideInInspector]
    public string sessionID = null;

    void Awake()
    {
        inst = this;
        // The check runs half a second after Awake and opens the no-connection window only when
        // the device reports no reachability at all.
        Invoke("CheckNetConnection", 0.5f);
    }

    public void CheckNetConnection()
    {
        if (!isNetConnected)
        {
            PGNoInternetConnection.inst.Open();
        }
    }

    void OnDestroy()
    {
        inst = null;
    }

    public bool isNetConnected
    {
        get
        {
            // This reports only whether a network is available, not whether the server answers.
            return Application.internetReachability != NetworkReachability.NotReachable;
        }
    }

    #region Core Functions
    public const string PWSServerUrl = "https://cloud.appserver.example";
    public const int PWSServerPort = 443;

    public void HttpGet(string url, Action<PWSResponse> OnSuccess, Action<PWSError> OnError)
    {
        StartCoroutine(_httpget(url, OnSuccess, OnError));
    }

    IEnumerator _httpget(string url, Action<PWSResponse> OnSuccess, Action<PWSError> OnError)
    {
        // An empty body is passed to WWW as none, so the request goes out as a GET.
        var data = string.Empty; //if you post someting put here

        var headers = new Dictionary<string, string>();
        headers.Add("User-Agent", "PWSClient");

        // headers is passed along so the User-Agent value is sent with the request.
        WWW www = new WWW(url, string.IsNullOrEmpty(data) ? null : Encoding.UTF8.GetBytes(data), headers);
        yield return www;

        string decompText = www.text;
        if (!string.IsNullOrEmpty(www.error))
        {
            if (OnError != null)
                OnError(new PWSError(www.error, www.url));
        }
        else
        {
            PWSResponse res = null;
            try
            {
                res = new PWSResponse(decompText);
            }
            catch (Exception e)
            {
                // A malformed body or packed data ends in OnError.
                if (OnError != null)
                    OnError(new PWSError(e.Message, www.url));
            }
            // A body that is not JSON does not throw, so OnSuccess still runs, receiving a
            // response whose isSuccess is false.
            if (OnSuccess != null && res != null)
                OnSuccess(res);
        }

        www.Dispose();
        www = null;
    }

    public void HttpGetRAW(string url, Action<string> OnSuccess, Action<string> OnError)
    {
        StartCoroutine(_httpgetraw(url, OnSuccess, OnError));
    }

    /// <summary>
    /// A plain GET without the custom header; the body text is handed over unparsed.
    /// </summary>
    IEnumerator _httpgetraw(string url, Action<string> OnSuccess, Action<string> OnError)
    {
        WWW www = new WWW(url);
        yield return www;

        string decompText = www.text;
        if (!string.IsNullOrEmpty(www.error))
        {
            if (OnError != null)
                OnError(www.error);
        }
        else
        {
            if (OnSuccess != null)
                OnSuccess(decompText);
        }

        www.Dispose();
        www = null;
    }

    /// <summary>
    /// HttpPost (Asynchron)
    /// </summary>
    /// <param name="url"> Web URL </param>
    public void HttpPost(string url, Dictionary<string, string> postData, Action<PWSResponse> OnCompleted)
    {
		StartCoroutine(_httppost(url, postData, OnCompleted));
	}

    IEnumerator _httppost(string url, Dictionary<string, string> postData, Action<PWSResponse> OnCompleted)
    {
        string jStr = Json.Serialize(postData);
        // Pack Base64-encodes the JSON and then rotates its letters; digits, '+', '/' and '=' pass
        // through unchanged.
        jStr = Pack(jStr);

        var data = "d=" + jStr;

        WWWForm form = new WWWForm();
        // The form's headers are copied into the string dictionary that WWW accepts, keeping the
        // form's own entries next to the added User-Agent.
        var headers = form.headers;

        headers.Add("User-Agent", "PWSClient");

        var dic = new Dictionary<string, string>();
        foreach (var key in headers.Keys)
        {
            dic.Add(key.ToString(), headers[key].ToString());
        }

        // The request body carries the packed JSON as its single form field d.
        form.AddField("d", jStr);
        byte[] rawData = form.data;

        WWW www = new WWW(url, rawData, dic);
        yield return www;

        string decompText = www.text;
        // The response is built before the error check, so OnCompleted always receives one, with
        // ErrorMsg set on failure; a malformed body or packed data sets it too.
        PWSResponse res;
        try
        {
            res = new PWSResponse(decompText);
        }
        catch (Exception e)
        {
            res = new PWSResponse(string.Empty);
            res.ErrorMsg = e.Message;
        }
        if (!string.IsNullOrEmpty(www.error))
        {
            _D.Log("httpPost error:" + www.error);
            // A transport error overwrites any parse message, and the response may still hold
            // fields parsed from an error body.
            res.ErrorMsg = www.error;
        }

        www.Dispose(); www = null;

        if (OnCompleted != null)
            OnCompleted(res);

    }
    #endregion

    #region Server Time Credentials
    /// <summary>
    /// Get Server time and Gift time
    /// </summary>
    /// <param name="dID"> Device ID </param>
    /// <param name="success"> success action </param>
    /// <param name="OnError"> error action (e.g. network error) </param>
    public void ServerTime(string dID, System.Action<PWSResponse> success, System.Action OnError)
    {
        // This call, GiftTime and GiftReceived use the base URL without the port, unlike
        // PWSGetURL.
        var serverURL = string.Format("{0}/bc/stime", PWSServerUrl);

        var post = new Dictionary<string, string>();
        post.Add("dID", dID);

        // The outcome depends on ErrorMsg alone, which a transport error, a parse exception or a
        // server error object sets.
        HttpPost(serverURL, post, res =>
        {
            if (!string.IsNullOrEmpty(res.ErrorMsg))
            {
                if (OnError != null)
                    OnError();

            }
            else
            {
                if (success != null)
                    success(res);
            }
        });

    }

    public void GiftTime(string dID, System.Action<PWSResponse> success, System.Action OnError)
    {
        var serverURL = string.Format("{0}/bc/gtime", PWSServerUrl);

        var post = new Dictionary<string, string>();
        post.Add("dID", dID);

        HttpPost(serverURL, post, res =>
        {
            if (!string.IsNullOrEmpty(res.ErrorMsg))
            {
                if (OnError != null)
                    OnError();
            }
            else
            {
                if (success != null)
                    success(res);
            }
        });
    }

    public void GiftReceived(string dID)
    {
        var serverURL = string.Format("{0}/bc/grec", PWSServerUrl);

        var post = new Dictionary<string, string>();
        post.Add("dID", dID);

        // No callback is passed; HttpPost skips the completion call when it is null.
        HttpPost(serverURL, post, null);
    }
    #endregion

    #region Cloud
    /// <summary>
    /// Save user data for retrieving later from a another device using his Facebook ID
    /// </summary>
    /// <param name="FBID">Facebook user id</param>
    /// <param name="data">Prepared User Credentials Data String</param>
    public void CloudSave(string FBID, string data, System.Action OnSuccess)
    {
        // When offline, the call returns at once and no callback ever runs; the other Cloud calls
        // and CheckNews do the same.
        if (!isNetConnected)
            return;

        var serverURL = PWSGetURL("cs");

        var post = new Dictionary<string, string>();
        post.Add("FBID", FBID);
        post.Add("Data", data);

        // OnSuccess runs only when the server answers with success.
        HttpPost(serverURL, post, res =>
        {
            if (OnSuccess != null && res.isSuccess)
                OnSuccess();
        });
    }

    /// <summary>
    /// Loads the saved User Credentials Data
    /// </summary>
    /// <param name="FBID">Facebook user id</param>
    public void CloudLoad(string FBID, System.Action<PWSResponse> OnSuccess)
    {
        if (!isNetConnected)
            return;

        var serverURL = PWSGetURL("cl");

        var post = new Dictionary<string, string>();
        post.Add("FBID", FBID);

        // OnSuccess receives every response, failures included, so the caller has to check
        // isSuccess or ErrorMsg.
        HttpPost(serverURL, post, res =>
        {
            if (OnSuccess != null)
                OnSuccess(res);
        });
    }

    public void CloudControl(string FBID, System.Action<PWSResponse> OnSuccess)
    {
        if (!isNetConnected)
            return;

        var serverURL = PWSGetURL("cc");

        var post = new Dictionary<string, string>();
        post.Add("FBID", FBID);

        HttpPost(serverURL, post, res =>
        {
            if (OnSuccess != null)
                OnSuccess(res);
        });
    }

    #endregion

    public void CheckNews(string dID, System.Action<PWSResponse> OnSuccess)
    {
        if (!isNetConnected)
            return;

        var serverURL = PWSGetURL("msgbox");

        var post = new Dictionary<string, string>();
        post.Add("dID", dID);
        // These values are read from PolyAnalytics.inst, which must exist when this call is made.
        post.Add("platform", PolyAnalytics.inst.OSName);
        post.Add("version", PolyAnalytics.inst.AppVer.ToString());
        post.Add("firstrun", PolyAnalytics.inst._appLaunch.ToString());

        HttpPost(serverURL, post, res =>
        {
            if (OnSuccess != null && res.isSuccess)
                OnSuccess(res);
        });
    }

    public void DownloadTexture(string url, string cacheKey, Action<string> OnComplete = null, Action<string> OnError = null)
    {
        StartCoroutine(_downloadtexture(url, cacheKey, OnComplete, OnError));
    }

    IEnumerator _downloadtexture(string url, string cacheKey, Action<string> OnComplete = null, Action<string> OnError = null)
    {
        WWW www = new WWW(url);
        Debug.Log("Downloading " + url);
        yield return www;

        string path = null;
        if (string.IsNullOrEmpty(www.error) && www.texture != null)
        {
            // The file is saved as persistentDataPath/cacheKey.png, and any earlier file with that
            // key is replaced.
            path = www.texture.CacheTexture(cacheKey);
            if (OnComplete != null)
                OnComplete(path);
        }
        else
        {
            if (OnError != null)
                OnError(www.error);
        }

        www.Dispose();
        www = null;
    }

    public Texture2D LoadTexture(string key)
    {
        var _path = Path.Combine(Application.persistentDataPath, key + ".png");
        // ReadAllBytes throws if the key was never cached; CheckTextureIsCached can test this
        // first.
        byte[] imgBytes = File.ReadAllBytes(_path);

        // LoadImage resizes the texture to the image it decodes, so the initial 2x2 size does not
        // limit the result.
        Texture2D tex = new Texture2D(2, 2, TextureFormat.ETC2_RGBA8, false);
        tex.LoadImage(imgBytes);
        return tex;
    }

    public void MakeSprite(string key, SpriteRenderer sRenderer)
    {
        Texture2D tex = LoadTexture(key);
        // The sprite spans the whole texture, with a centred pivot and 100 pixels per world unit.
        Sprite sprite = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f), 100f);
        sRenderer.sprite = sprite;
    }
    private string PWSGetURL(string suffix, bool UseGameID = true, bool UsePlatformID = true)
    {
        var serverURL = PWSServerUrl;
        var port = PWSServerPort;

        // e.g. suffix "cs" gives the base URL followed by ":443/bc/cs".
        string url = string.Format("{0}:{1}/bc", serverURL, port);
        url = string.Format("{0}/{1}", url, suffix);

        return url;
    }

    /// <summary>
    /// Reverses Pack by undoing the letter rotation and then Base64-decoding to UTF-8 text; input
    /// that is not valid Base64 after rotation makes Convert.FromBase64String throw a
    /// FormatException.
    /// </summary>
    public static string UnPack(string s)
    {
        s = PWS.rot(s);
        s = PWS.base64_decode(s);
        return s;
    }

    public static string Pack(string s)
    {
        s = PWS.base64_encode(s);
        s = PWS.rot(s);
        return s;
    }

    /// <summary>
    /// Rotating twice returns the original input, so one function serves both Pack and UnPack.
    /// </summary>
    public static string rot(string input)
    {
        var buf = new StringBuilder();
        var alpabeat = new Regex("[A-Za-z]");
        foreach (char c in input)
        {
            // Only ASCII letters are rotated; all other characters are copied as they are.
            if (alpabeat.IsMatch(c.ToString()))
            {
                // c & 223 clears the lowercase bit and c & 32 restores it; e.g. 'A' 65: (65 - 52)
                // % 26 = 13, plus 65 gives 'N'; 'n' 110: 110 & 223 = 78, (78 - 52) % 26 = 0, plus
                // 32 plus 65 gives 'a'.
                int x = ((c & 223) - 52) % 26 + (c & 32) + 65;
                buf.Append((char)x);
                continue;
            }
            buf.Append(c);
        }
        return buf.ToString();
    }

    public static string base64_decode(string s)
    {
        var bytes = Convert.FromBase64String(s);
        return new UTF8Encoding(false).GetString(bytes);
    }

    public static string base64_encode(string s)
    {
        var bytes = new UTF8Encoding(false).GetBytes(s);
        return Convert.ToBase64String(bytes);
    }

    public static void Log(string message, WWW www)
    {
        _D.Log(string.Format("msg:{0} url:{1} error:{2}", message, www.url, www.error));
    }

    public string GetMusicianURL(string photoLink)
    {
        return string.Format("{0}/imgs/_musicians/{1}.png", PWSServerUrl, photoLink);
    }

    public string GetNewsImageUrl(string key)
    {
        return string.Format("{0}/imgs/_news/{1}.png", PWSServerUrl, key);
    }
}

public static class PGTextureExtension
{
    /// <summary>
    /// The image is re-encoded as PNG whatever its source format, and an existing file for the key
    /// is deleted before writing.
    /// </summary>
    public static string CacheTexture(this Texture2D text, string key)
    {
        var bytes = text.EncodeToPNG();

        var path = Path.Combine(Application.persistentDataPath, key + ".png");
        if (File.Exists(path))
            File.Delete(path);

        File.WriteAllBytes(path, bytes);

        return path;
    }

    public static bool CheckTextureIsCached(this string key)
    {
        var path = Path.Combine(Application.persistentDataPath, key + ".png");
        return File.Exists(path);
    }
}

public class PWSData
{
    public string rawData;
    public string requestedUrl;

    public PWSData(string _data, string _url)
    {
        rawData = _data;
        requestedUrl = _url;
    }
}

public class PWSError
{
    public string error;
    public string url;

    public PWSError(string _error, string _url)
    {
        error = _error;
        url = _url;
    }
}

/// <summary>
/// Parses the server's JSON envelope: a success object carries either packed data, which is
/// unpacked into data, or a plain response string, while an error object fills ErrorCode and
/// ErrorMsg.
/// </summary>
public class PWSResponse
{
    public bool isSuccess;
    public Dictionary<string, object> data;
    public string response;
    public string ErrorMsg;
    /// <summary>
    /// Stays -1 unless an error object was parsed.
    /// </summary>
    public int ErrorCode = -1;
    public string innerText = string.Empty;

    public PWSResponse(string jData, bool eData=true)
    {
        innerText = jData;
        // Text that does not start with '{' leaves isSuccess false, data null and ErrorMsg null
        // instead of throwing; innerText still keeps the raw body.
        if (!jData.StartsWith("{"))
        {
            _D.Log("PWSResponse isnot valid Json format");
            return;
        }

        // If parsing does not yield an object, the cast or the lookup after it throws, and the
        // HttpGet and HttpPost callers catch that exception.
        var dataDic = (Dictionary<string, object>)Json.Deserialize(jData);
        if (dataDic.ContainsKey("success"))
        {
            isSuccess = true;
            var _success = (Dictionary<string, object>)dataDic["success"];
            if (_success.ContainsKey("data"))
            {
                // The data value is packed JSON of its own, so it goes through UnPack before it is
                // parsed.
                var dataS = PWS.UnPack(_success["data"].ToString());
                data = (Dictionary<string, object>)Json.Deserialize(dataS);

            }
            else if (_success.ContainsKey("response"))
            {
                data = null;
                response = _success["response"].ToString();
            }
        }
        else
        {
            isSuccess = false;
            if (dataDic.ContainsKey("error"))
            {
                var _error = (Dictionary<string, object>)dataDic["error"];
                // The code must be an integer string, or int.Parse throws.
                ErrorCode = int.Parse(_error["code"].ToString());
                ErrorMsg = _error["message"].ToString();
            }
        }
    }
}
