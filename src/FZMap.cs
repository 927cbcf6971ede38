/*
 * Pairs an integer stringID with a list of fretID and fColor items; the list is null in a default
 * struct.
 */
using System.Collections.Generic;

public struct FZMap
{
    public int stringID;
    public List<FZMapItem> items;
}

public struct FZMapItem
{
    public int fretID;
    public FZFingerColor fColor;
}
