public static class PGIntExt {

	/// <summary>
	/// Maps value from 0..max to 0..newMax, rounding down: _Map(255, 255, 15) gives 15.
	/// </summary>
	public static byte _Map(int value, int max, int newMax){
		return (byte)(value * newMax / max);
	}
}
