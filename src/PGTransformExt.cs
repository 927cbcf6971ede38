/*
 * Shorthand for Transform edits: reparenting that keeps local values, setting all or some of the
 * local position, and destroying every child.
 */
using UnityEngine;

public static class PGTransformExt {

	/// <summary>
	/// Keeps the local position, rotation and scale.
	/// </summary>
	public static void PGSetParent(this Transform t, Transform parent){
		// Passing false keeps the local values, so the world pose follows the new parent.
		t.SetParent(parent, false);
	}

	public static void PGResetPosition(this Transform t){
		t.localPosition = Vector3.zero;
	}

	public static void PGResetEulerAngles(this Transform t){
		t.localEulerAngles = Vector3.zero;
	}

	public static void PGSetLocalPos(this Transform t, Vector3 pos){
		t.localPosition = pos;
	}

	public static void PGSetLocalPos(this Transform t, float x, float y, float z){
		t.localPosition = new Vector3(x, y, z);
	}

	/// <summary>
	/// Vector3 is a struct, so the local position is read, one component is replaced, and the whole
	/// value is written back; the Y and XY versions do the same.
	/// </summary>
	public static void PGSetLocalPosX(this Transform t, float x){
		Vector3 p = t.localPosition;
		t.localPosition = new Vector3(x, p.y, p.z);
	}

	public static void PGSetLocalPosY(this Transform t, float y){
		Vector3 p = t.localPosition;
		t.localPosition = new Vector3(p.x, y, p.z);
	}

	public static void PGSetLocalPosXY(this Transform t, float x, float y){
		t.localPosition = new Vector3(x, y, t.localPosition.z);
	}

	/// <summary>
	/// Unlike the other setters, this sets the world position.
	/// </summary>
	public static void PGSetWorldPos(this Transform t, Vector3 pos){
		t.position = pos;
	}

	/// <summary>
	/// Destroys the GameObject of every child.
	/// </summary>
	public static void PGDestroyAllChilds(this Transform t){
		// Object.Destroy takes effect at the end of the frame, so childCount still includes the
		// children until then.
		for(int i = t.childCount - 1; i >= 0; i--)
			Object.Destroy(t.GetChild(i).gameObject);
	}
}
