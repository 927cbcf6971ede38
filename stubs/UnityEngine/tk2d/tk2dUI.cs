// Stand-in for 2D Toolkit's UI (tk2dUIItem, tk2dUIManager, scrollable area, scrollbar, progress bar, layout).
using System;
using UnityEngine;

public class tk2dUIBaseItemControl : MonoBehaviour
{
    public static void ChangeGameObjectActiveState(GameObject go, bool isActive) { go.SetActive(isActive); }
    public static void ChangeGameObjectActiveStateWithNullCheck(GameObject go, bool isActive) { if (go != null) go.SetActive(isActive); }
}

public class tk2dUIItem : MonoBehaviour
{
    public GameObject sendMessageTarget;
    public event Action OnClick;

    /// <summary>A tap on the item: a press for the UI manager, then OnClick.</summary>
    public void SimulateClick()
    {
        tk2dUIManager.Instance.Press(this);
        // sendMessageTarget is never messaged here; the real tk2dUIItem also sends its click
        // message to that object.
        if (OnClick != null) OnClick();
    }
}

public class tk2dUILayout : MonoBehaviour
{
    public event Action<Vector3, Vector3> OnReshape;
}

public class tk2dUIManager : MonoBehaviour
{
    static tk2dUIManager instance;
    public static tk2dUIManager Instance
    {
        get
        {
            if (instance == null) instance = new GameObject("tk2dUIManager").AddComponent<tk2dUIManager>();
            return instance;
        }
    }
    public static tk2dUIManager Instance__NoCreate { get { return instance; } }
    public tk2dUIItem PressedUIItem;
    public event Action OnInputUpdate;
    public event Action OnAnyPress;

    void Awake() { instance = this; }

    void Update() { if (OnInputUpdate != null) OnInputUpdate(); }

    internal void Press(tk2dUIItem item)
    {
        PressedUIItem = item;
        if (OnAnyPress != null) OnAnyPress();
    }
}

public class tk2dUIScrollableArea : MonoBehaviour
{
    public float Value, ContentLength, VisibleAreaLength;
    public bool isSwipeScrollingInProgress;
    public GameObject contentContainer;
}

public class tk2dUIScrollbar : MonoBehaviour
{
    public GameObject SendMessageTarget;
    public string SendMessageOnScrollMethodName = "";
    float value;
    /// <summary>A new value is reported to SendMessageTarget, as a drag of the bar does.</summary>
    public float Value
    {
        get { return value; }
        set
        {
            if (this.value == value) return;
            this.value = value;
            if (SendMessageTarget != null && SendMessageOnScrollMethodName.Length > 0) SendMessageTarget.SendMessage(SendMessageOnScrollMethodName, this);
        }
    }
}

public class tk2dUIProgressBar : MonoBehaviour
{
    public float Value;
}
