using UnityEngine;

public static class PGVector3 {

	/// <summary>
	/// A vector with all three parts set to v.
	/// </summary>
	public static Vector3 Same(float v){
		return new Vector3(v, v, v);
	}
}
