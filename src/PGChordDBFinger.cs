/*
 * Finger marker. Awake caches the transform and GameObject, and ShowFinger moves the marker to a
 * position and shows it.
 */
using UnityEngine;

public class PGChordDBFinger : MonoBehaviour
{
    public TMPro.TextMeshPro tmFinderID;

    Transform t;
    GameObject g;

    void Awake()
    { 
        g = this.gameObject;
        t = this.transform;
    }

    public void ShowFinger(Vector3 position)
    { 
        t.PGSetWorldPos(position);
        g.SetActive(true);
    }


}
