/// <summary>
/// Contract for saving and loading string values under string keys.
/// </summary>
public interface IPGDataStoreProvider
{
    void Save(string key, string value);
    string Load(string key);
}
