/*
 * Highlights the NavItems entry for the page shown in a horizontal tk2d scroll area.
 * ScrollOnChange derives the index from the content's x position.
 */
using System.Collections.Generic;
using UnityEngine;

public class PGNavIndicator : MonoBehaviour
{
    public List<PGNavIndicatorItem> NavItems = new List<PGNavIndicatorItem>();
    /// <summary>
    /// Starts at 0, so item 0 counts as active at first.
    /// </summary>
    private int aktifItem = 0;

    public void SetAktif(int ID)
    {
        if (aktifItem == ID) return;

        NavItems[aktifItem].DeAktif();
        aktifItem = ID;
        NavItems[ID].Aktif();
    }

    public void ScrollOnChange(tk2dUIScrollableArea scroll)
    {
        float contentXPos = scroll.contentContainer.transform.localPosition.x;

        // Pages are 6 units apart: x = -13 gives 13 / 6 ≈ 2.17, so index 2.
        var porsyon = Mathf.RoundToInt(Mathf.Abs(contentXPos) / 6f);

        if (porsyon < NavItems.Count)
        {
            SetAktif(porsyon);
        }
        else
        {
            Debug.Log("Index sayısı Item sayısından buyuk olamaz!");
        }
    }
}
