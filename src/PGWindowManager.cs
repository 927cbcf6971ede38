/*
 * Tracks enabled PGWindow objects in the order they were added and handles the Escape key. While
 * any window is open, Escape closes the most recently added one. With no window open, two presses
 * within 0.7 seconds save PlayerPrefs and quit.
 */
using UnityEngine;

using System.Collections.Generic;

public class PGWindowManager : MonoBehaviour
{
    public static PGWindowManager inst = null;
    public List<PGWindow> Windows = new List<PGWindow>();

    void Awake()
    {
        inst = this;
    }

    int cnt = 0;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            cnt++;

            if (cnt >= 2)
            {
                PlayerPrefs.Save();
                Application.Quit();
            }
            else
            {
                if (Windows.Count > 0)
                {
                    cnt = 0;
                    Back();
                }

                // Each press schedules its own reset, so the count returns to 0 0.7 seconds after
                // a press unless a second press comes first.
                PGTaskManager.inst.TimedMethod(0.7f, () => cnt = 0);
            }
        }
    }

    public void Back()
    {
        // Back only runs the window's CloseAction; the entry leaves the list when that action
        // disables the window and OnDisable calls Remove.
        var last = PGIEnumerableExt.PGLastOrDefault(Windows);
        if (last != null)
            last.Close();
    }

    public void Remove(PGWindow win)
    {
        if (Windows.Contains(win))
            Windows.Remove(win);
    }

    public void Add(PGWindow win)
    {
        if (!Windows.Contains(win))
            Windows.Add(win);
    }
}
