/*
 * Controls tempo and moves a playhead. UpdateSp maps the scrollbar value 0 to 1 onto a tempo of 40
 * to 160 and turns the dial from +100 to -100 degrees. It derives the playhead speed esas and
 * pushes strum speed and crossfade into Engine. Update advances the playhead along x at esas units
 * per second, and in auto-playable mode drags the timeline content along with it.
 */
using UnityEngine;
using TMPro;

public class Hareket : MonoBehaviour
{
    public Transform Ritm;
    public int Tempo;
    public Transform DefaultT;
    public tk2dUIProgressBar Hiz;
    public tk2dUIScrollbar Scr;
    public Transform Tb;
    public bool Caldir;
    public float Hr;
    public Transform Content;
    public bool isAcik;
    public Transform Kadran;
    public float esas;
    public bool ucluk;
    public int TmpTempo = 0;
    public bool isYukle;

    void Start()
    {

    }

    public void Basili()
    {
        isAcik = true;
    }

    public void Kalk()
    {
        isAcik = false;
    }

    public void UpdateKadran()
    {
        // Inverse of the mapping in UpdateSp. Tempo 100 gives (0.625 - 0.25) / 0.75 = 0.5.
        Scr.Value = (Tempo / 160f - 0.25f) / 0.75f;
        UpdateSp();
        DefaultT.position = new Vector3(Tb.position.x, DefaultT.position.y, DefaultT.position.z);
    }

    public void UpdateSp()
    {
        Kadran.localEulerAngles = new Vector3(0, 0, 100 - Scr.Value * 200);
        Tempo = Mathf.RoundToInt(160f * (Scr.Value * 0.75f + 0.25f));
        // Tempo 90 moves 3 units per second when isDort is set, and 4 otherwise.
        esas = Tempo / (MenuManager.inst.Resol.isDort ? 30f : 22.5f);
        Engine.inst.SagSpd = 0.3f + (Scr.Value / Hr);
        Engine.inst.UpdateSpeed();
        Engine.inst.SagCross = 0.2f - (Scr.Value * 0.08f);
    }

    void Update()
    {
        if (isAcik)
        {
            UpdateSp();

        }

        if (Caldir && MenuManager.inst.TimelineChrds.Count > 0 && isYukle)
        {
            if (MenuManager.inst.isAuto && MenuManager.inst.isPlayable)
            {
                // Content follows once x passes 20, unless the user is swiping. For example, x 40
                // puts the content at -5.
                if (transform.localPosition.x > 20 && !MenuManager.inst.Scroll.isSwipeScrollingInProgress)
                {
                    MenuManager.inst.Content.localPosition = new Vector3(transform.localPosition.x * -0.25f + 5, MenuManager.inst.Content.localPosition.y, MenuManager.inst.Content.localPosition.z);
                }
            }
            
            // Only x advances. y and z are pinned at 0.41 and -0.6.
            transform.localPosition = new Vector3(transform.localPosition.x + Time.smoothDeltaTime * esas, 0.41f, -0.6f);
        }
    }
}
