/*
 * Shows or hides a version window; OpenStore opens the app's store page and then closes the window
 * 0.2 seconds later through Invoke by method name.
 */
using UnityEngine;

public class PGVersionController : MonoBehaviour
{

	public GameObject window;
	public static PGVersionController inst=null;
	void Awake ()
	{
		inst=this;
	}
	
	public void ShowWindow ()
	{
		window.SetActive(true);
	}
	
	public void Close ()
	{
		window.SetActive(false);
	}
	
	public void OpenStore()
	{
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.basicchords");
        Invoke("Close", 0.2f);
	}
}
