/*
 * Singleton window toggle: Awake registers the instance, Open and Close show or hide window.
 */
using UnityEngine;

public class PGNoInternetConnection : MonoBehaviour {
	public GameObject window;

	public static PGNoInternetConnection inst = null;

	void Awake()
	{
		inst = this;
	}

	public void Open()
	{
		window.SetActive(true);
	}

	public void Close()
	{
		window.SetActive(false);
	}
}
