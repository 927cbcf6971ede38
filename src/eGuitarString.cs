/// <summary>
/// Guitar strings numbered 1 to 6, with None set to 99.
/// </summary>
public enum eGuitarString
{
	String1 = 1,
	String2 = 2,
	String3 = 3,
	String4 = 4,
	String5 = 5,
	String6 = 6,
	
	None = 99
}
