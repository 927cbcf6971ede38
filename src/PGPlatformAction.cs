/*
 * Invokes Action_Android once, in Awake or in Start as StartOption chooses; Execute_Action invokes
 * only the Android event, while Action_iOS and Action_Mac are just stored.
 */
using UnityEngine;
using UnityEngine.Events;

public class PGPlatformAction : MonoBehaviour 
{
	public UnityEvent Action_iOS;
	public UnityEvent Action_Android;
	public UnityEvent Action_Mac;
	public ePlatformExecuteOption StartOption = ePlatformExecuteOption.Start;

	void Awake()
	{
		if (StartOption == ePlatformExecuteOption.Awake)
			Execute_Action();
	}

	void Start()
	{
		if (StartOption == ePlatformExecuteOption.Start)
			Execute_Action();
	}



	public void Execute_Action()
	{
		if (Action_Android != null)
			Action_Android.Invoke();					
	}
}
