/// <summary>
/// Holds a tutorial's name and its TutYTLink string.
/// </summary>
public struct sTutorial 
{
    public string TutName;
    public string TutYTLink;
}
