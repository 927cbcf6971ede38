/*
 * Runs one queued callback at the next OnPostRender, which Unity raises for components on a
 * rendering camera; a newer request replaces a pending one, and null is ignored.
 */
using UnityEngine;

public class PGPostRenderCaller : MonoBehaviour 
{
	public static PGPostRenderCaller inst = null;

	void Awake()
	{
		inst = this;
	}

	void OnDestroy()
	{
		inst = null;
	}

	bool call;
	System.Action Callback;
	void OnPostRender()
	{
		if (call)
		{
			call = false;
			if (Callback != null)
				Callback();
		}
	}

	public void PostRenderMethod(System.Action action)
	{
		if (action != null)
		{
			Callback = action;
			call = true;
		}
	}
}
