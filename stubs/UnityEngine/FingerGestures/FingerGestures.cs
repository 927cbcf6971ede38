// Stand-in for the FingerGestures input library: the gesture recognizers and orbit camera hold what the scripts set.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public delegate bool GlobalTouchFilterDelegate(int fingerIndex, Vector2 position);
    public static GlobalTouchFilterDelegate GlobalTouchFilter;
}

public class DragRecognizer : MonoBehaviour { }

public class PinchRecognizer : MonoBehaviour { }

public class TBOrbit : MonoBehaviour
{
    public float minDistance, maxDistance, idealDistance, minYaw, maxYaw, idealYaw, minPitch, maxPitch, idealPitch, invertYaw;
}
