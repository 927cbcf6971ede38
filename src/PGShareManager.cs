/*
 * Captures the screen to a PNG under persistentDataPath and shares it through an Android
 * ACTION_SEND intent. TakeScreenShare stores the target path in a field and queues the capture
 * with PGPostRenderCaller, so pixels are read after the camera has rendered; the capture writes
 * the file, then calls ShareScreenShot. ShareScreenShot attaches the file at that stored path, so
 * TakeScreenShare must have run first.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public class PGShareManager : MonoBehaviour 
{
	public static PGShareManager inst = null;
	void Awake()
	{
		inst = this;
	}

	/// <summary>
	/// Written by TakeScreenShare and read by ShareScreenShot for the attachment.
	/// </summary>
	string path;
	public void TakeScreenShare(string fname,string title = "",string subject = "",string message = "", bool takeSS = true)
	{
		path = Path.Combine(Application.persistentDataPath, fname);
		// With takeSS false nothing is deleted or captured, and the file already at path is shared
		// as it is.
		if (File.Exists(path) && takeSS)
			File.Delete(path);
		
		PGPostRenderCaller.inst.PostRenderMethod(()=>
			{
				if (takeSS)
				{
	            
					// ReadPixels copies the rendered frame into this texture; after PNG encoding
					// the texture is destroyed so it does not stay in memory.
					Texture2D screenTexture = new Texture2D(Screen.width, Screen.height);
					screenTexture.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0);
					screenTexture.Apply();
	            
					byte[] dataToSave = screenTexture.EncodeToPNG();
	            
					Destroy(screenTexture);
					
					File.WriteAllBytes(path, dataToSave);					
				}

			
				ShareScreenShot(fname,title,subject,message);

			});
		
	}

	public void ShareScreenShot(string fileName,string title = "",string subject = "",string message = "")
    {
	
		AndroidJavaClass player = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
	    intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
	    intentObject.Call<AndroidJavaObject>("setType", "image/*");
	    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
	    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), title);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), message);
	     
		// When isDiskPermissionReq is false the file goes as a file Uri, attached only if it
		// exists; otherwise FileProvider supplies a content Uri.
		if (!PGFretZealot.inst.isDiskPermissionReq()) 
		{
		    AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", path);
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("fromFile", fileObject);
			
			bool fileExist = fileObject.Call<bool> ("exists");
			Debug.Log("File exist : " + fileExist);
			if (fileExist) 
			{
				intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
			}
		} 
		else 
		{
			using (AndroidJavaClass javaUtil = new AndroidJavaClass("android.support.v4.content.FileProvider"))
			using (AndroidJavaObject currentActivity = activity.Call<AndroidJavaObject>("getApplicationContext"))
			using (AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri"))
			using (AndroidJavaObject uris = new AndroidJavaObject("java.util.ArrayList"))
			{		
		
				// getUriForFile accepts only an authority matching a FileProvider declared for the
				// app; the read flag lets the receiving app open the content Uri.
				string authority = "com.belnotor.file.provider";
				Debug.Log("PATH: " + path);
				AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", path);
				AndroidJavaObject uriObject = javaUtil.CallStatic<AndroidJavaObject>("getUriForFile",currentActivity,authority,fileObject);
				int FLAG_GRANT_READ_URI= intentClass.GetStatic<int>("FLAG_GRANT_READ_URI_PERMISSION");
				intentObject.Call<AndroidJavaObject>("addFlags", FLAG_GRANT_READ_URI);
				using (AndroidJavaObject o = intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject)){}
			}
		}			
			    
	    // Sends the finished intent from the current Unity activity.
	    activity.Call("startActivity", intentObject);

    }
}
