/// <summary>
/// Selects anchoring on the X axis, the Y axis, or both.
/// </summary>
public enum ePGAnchorType 
{
    X_Only = 0,
    Y_Only,
    XAndY
}
