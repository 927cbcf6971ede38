/*
 * Runs delayed callbacks as coroutines on one persistent object. Each public method starts a
 * coroutine that waits, either in scaled game time through WaitForSeconds or in real time by
 * polling Time.realtimeSinceStartup, and then invokes the action if it is not null. The first
 * instance claims inst and survives scene loads. A pool of TaskItem entries, keyed by a unique ID,
 * lets a pending real-time task be switched off before it fires.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class PGTaskManager : MonoBehaviour
{
    private Dictionary<string,TaskItem> pool = new Dictionary<string, TaskItem>();

    public static PGTaskManager inst = null; 
    void Awake()
    {
        if (inst != null)
        {
            // Destroy(this) removes only this component, so the duplicate's GameObject stays in
            // the scene.
            Destroy(this);
            return;
        }
        inst = this;
        DontDestroyOnLoad(gameObject);
    }

    public void TimedMethod(float sec, Action action)
    {
        StartCoroutine(_timedMethod(sec, action));
    }

    IEnumerator _timedMethod(float sec, Action action)
    {
        yield return new WaitForSeconds(sec);
        if (action != null)
        {
            action();
        }
    }

    public void TimedMethodUnScaled(float sec, Action action)
    {
        StartCoroutine(_timedMethodUnScaled(sec, action));
    }

    /// <summary>
    /// The action fires only if the pool still holds UniqueKey with _aktif true, so an entry that
    /// killtask turned off suppresses it; the entry is removed after the wait in either case.
    /// </summary>
    IEnumerator _timedMethodUnScaled(float sec, string Key, string UniqueKey, Action action)
    {
        yield return StartCoroutine(WaitForSecondUnScaled(sec));

        if (action != null && pool.ContainsKey(UniqueKey) && pool[UniqueKey]._aktif)
        {
            action();
        }

		if (pool.ContainsKey (UniqueKey))
			pool.Remove (UniqueKey);
    }

    void killtask(string UniqueID)
    {
		if(pool.ContainsKey(UniqueID))
			pool[UniqueID]._aktif = false;
    }

    IEnumerator _timedMethodUnScaled(float sec, Action action)
    {
        yield return StartCoroutine(WaitForSecondUnScaled(sec));
        if (action != null)
        {
            action();
        }
    }

    /// <summary>
    /// Real time keeps advancing while Time.timeScale is 0, so this wait ends even when the game is
    /// paused; e.g. sec 2 started at 10.0 s ends on the first frame at or after 12.0 s.
    /// </summary>
    IEnumerator WaitForSecondUnScaled(float sec)
    {
        float wait = Time.realtimeSinceStartup + sec;
        while (wait > Time.realtimeSinceStartup)
            yield return null;
    }

    public void TimedMethod(float sec, Func<bool> predicate, Action action)
    {
        StartCoroutine(_timedMethod(sec, predicate, action));
    }

    /// <summary>
    /// predicate must be non-null; it is evaluated after the wait, not when the task is scheduled.
    /// </summary>
    IEnumerator _timedMethod(float sec, Func<bool> predicate, Action action)
    {
        yield return new WaitForSeconds(sec);

        if (predicate())
        {
            if (action != null)
                action();
        }
    }
}

/// <summary>
/// A pool entry; when _aktif is false, its pending action is skipped at the end of the wait.
/// </summary>
public class TaskItem
{
	public string _uniqueID;
	public string _key;
	public bool _aktif;
}
