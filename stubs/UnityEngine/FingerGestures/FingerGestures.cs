// Stand-in for the FingerGestures input library: the gesture recognizers and orbit camera hold what the scripts set; one finger's drag turns the orbits.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public delegate bool GlobalTouchFilterDelegate(int fingerIndex, Vector2 position);
    public static GlobalTouchFilterDelegate GlobalTouchFilter;

    /// <summary>
    /// The player's finger, from one screen point to another: the global filter is asked first, and an
    /// accepted touch turns the orbit of each enabled camera whose drag recognizer is enabled.
    /// </summary>
    public static void Drag(Vector2 from, Vector2 to)
    {
        if (GlobalTouchFilter != null && !GlobalTouchFilter(0, from)) return;
        foreach (GameObject g in World.AllObjects)
        {
            DragRecognizer drag = g.GetComponent<DragRecognizer>();
            TBOrbit orbit = g.GetComponent<TBOrbit>();
            Camera cam = g.GetComponent<Camera>();
            if (g.activeInHierarchy && cam != null && cam.enabled && drag != null && drag.enabled && orbit != null) orbit.Turn(to.x - from.x);
        }
    }
}

public class DragRecognizer : MonoBehaviour { }

public class PinchRecognizer : MonoBehaviour { }

public class TBOrbit : MonoBehaviour
{
    public float minDistance, maxDistance, idealDistance, minYaw, maxYaw, idealYaw, minPitch, maxPitch, idealPitch, invertYaw;

    /// <summary>Half a degree a pixel of horizontal movement (the other way when invertYaw is -1), within minYaw..maxYaw.</summary>
    internal void Turn(float pixels)
    {
        idealYaw = Mathf.Clamp(idealYaw + invertYaw * pixels * 0.5f, minYaw, maxYaw);
    }
}
