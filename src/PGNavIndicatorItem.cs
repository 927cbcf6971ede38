/*
 * Fades a TextMeshPro dot to MenuManager's active or passive button color over 0.5s with linear
 * easing.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class PGNavIndicatorItem : MonoBehaviour
{
    public TextMeshPro tmDot;

    public void DeAktif()
    {
        tmDot.DOColor(MenuManager.inst.ButColorPas, 0.5f).SetEase(Ease.Linear);
    }

    public void Aktif()
    {
        tmDot.DOColor(MenuManager.inst.ButColorAkt, 0.5f).SetEase(Ease.Linear);
    }
}
