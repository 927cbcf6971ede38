#pragma warning disable 0429

using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class FG_GameObjectGUIDs : MonoBehaviour
{
    [NonSerialized]
    public static bool _dirty = true;

    [HideInInspector]
    public string[] guids = new string[0];

    [HideInInspector]
    public UnityEngine.Object[] objects = new UnityEngine.Object[0];

    FG_GameObjectGUIDs()
    {
        _dirty = true;
    }


    void Awake()
    {
        _dirty = true;
    }



    void OnDisable()
    {
        _dirty = true;
    }


    void OnDestroy()
    {
        _dirty = true;
    }

}
