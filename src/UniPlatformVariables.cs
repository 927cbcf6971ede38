/*
 * Stores named variables whose string values vary by platform and edition, on a single-instance
 * component, and looks a value up for a given platform and edition or for the stored pair. Awake
 * keeps the first instance in the static field and destroys any later duplicate component.
 * SetPlatform sets the pair that the key-only overloads read.
 */
using UnityEngine;
using System.Collections.Generic;

public class UniPlatformVariables : MonoBehaviour {

	[HideInInspector]
	public eUniPlatform Platform;
	[HideInInspector]
	public eUniEdition Edition;
	public List<UPVariableItem> Keys = new List<UPVariableItem>();

	public static UniPlatformVariables instance = null;
	
	void Awake()
	{
		if( instance != null && instance != this )
		{
			Destroy(this);
			return;
		}
		
		instance = this;
	}

	public void SetPlatform(eUniPlatform platform, eUniEdition edition)
	{
		Platform = platform;
		Edition = edition;
	}

	public string GetValue(string key, eUniPlatform platform, eUniEdition edition)
	{
		string sRetVal = string.Empty;

		if(this.Keys.Count == 0) return sRetVal;

		foreach(UPVariableItem item in this.Keys)
		{
			if(item.VariableName.Equals(key))
			{
				foreach(UPVariableBase itemBase in item.VarItems)
				{
					if(itemBase.Platform == platform)
					{
						// An All edition on either side matches any edition. The first match for
						// the platform wins, and only the first item with the key is searched.
						if(itemBase.Edition == edition || itemBase.Edition == eUniEdition.All || edition == eUniEdition.All)
						{
							sRetVal = itemBase.Value;
							break;
						}
					}
				}
				break;
			}
		}

		return sRetVal;
	}

	public string GetValue(string key)
	{
		return GetValue(key, this.Platform, this.Edition);
	}

	public T GetValue<T>(string key)
	{
		// Casts through object, so T must be string or a base type of string; any other type
		// throws.
		return (T)(object)GetValue(key);
	}

	public T GetValue<T>(string key, eUniPlatform platform, eUniEdition edition)
	{
		return (T)(object)GetValue(key, platform, edition);
	}
}
