using UnityEngine;

public static class PGColorExt {

	/// <summary>
	/// Returns a copy of the colour with the given alpha; the colour itself is not changed.
	/// </summary>
	public static Color PGColorNewAlpha(this Color c, float alpha){
		return new Color(c.r, c.g, c.b, alpha);
	}
}
