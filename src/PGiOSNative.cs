/*
 * Defines a four-sided inset struct with a readable ToString, plus static helpers that return the
 * device model and check by reflection whether an object has a method with a given name.
 * safeAreaInsets stays null until something sets it.
 */
using UnityEngine;

public struct sPGEdgeInsets {
    public float top;
    public float right;
    public float bottom;
    public float left;

    public override string ToString() {
        return string.Format("Top: {0} Right: {1} Bottom: {2} Left: {3}", top, right, bottom, left);
    }
}

public static class PGiOSNative {

    public static sPGEdgeInsets? safeAreaInsets = null;

    public static string GetDeviceName() {
        return SystemInfo.deviceModel;
    }

    public static bool HasMethod(this object objectToCheck, string methodName) {
        var type = objectToCheck.GetType();
        // GetMethod with a name alone finds only public methods.
        return type.GetMethod(methodName) != null;
    }

}
