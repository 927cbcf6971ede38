using System;
using System.Collections.Generic;

/// <summary>
/// A named setting of UniPlatformVariables with its values per platform and edition.
/// </summary>
[Serializable]
public class UPVariableItem {
	public string VariableName;
	public List<UPVariableBase> VarItems = new List<UPVariableBase>();
}
