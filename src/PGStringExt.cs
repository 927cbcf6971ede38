using System;

public static class PGStringExt {

	/// <summary>
	/// Cuts the string to at most max characters.
	/// </summary>
	public static string Clamp(this string str, int max){
		return str.Length > max ? str.Substring(0, max) : str;
	}

	/// <summary>
	/// "1" and "true" in any case (bool.ToString gives "True") are true.
	/// </summary>
	public static bool isTrue(this string str){
		return str == "1" || string.Equals(str, "true", StringComparison.OrdinalIgnoreCase);
	}
}
