using System;

public static class PGDateTimeExt {

	/// <summary>
	/// Seconds since 1970-01-01 UTC; a local or unspecified time counts as local.
	/// </summary>
	public static long ToUnixTimestamp(this DateTime dt){
		return new DateTimeOffset(dt).ToUnixTimeSeconds();
	}
}
