using System;

/// <summary>
/// One value of a UPVariableItem, for a platform and an edition.
/// </summary>
[Serializable]
public class UPVariableBase {
	public eUniPlatform Platform;
	public eUniEdition Edition;
	public string Value;
}
