/// <summary>
/// Holds a device's name and address as two plain strings.
/// </summary>
public struct FZDevice
{
    public string DeviceName;
    public string DeviceAddress;
}
