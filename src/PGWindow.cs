/*
 * Registers itself with PGWindowManager while enabled, so the back key can reach it; Close runs
 * whatever CloseAction is wired in the Inspector.
 */
using UnityEngine;
using UnityEngine.Events;

using System.Collections.Generic;

public class PGWindow : MonoBehaviour
{
    public UnityEvent CloseAction;

    public void Close()
    {
        if (CloseAction != null)
            CloseAction.Invoke();
    }

    void OnEnable()
    {
        PGWindowManager.inst.Add(this);
    }

    void OnDisable()
    {
        PGWindowManager.inst.Remove(this);
    }
}
