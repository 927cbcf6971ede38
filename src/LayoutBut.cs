/*
 * Layout choice button: Active highlights it, applies LayType through MenuManager.ScreenModes and
 * records it as TmpLay; Passive greys it.
 */
using UnityEngine;
using TMPro;
public class LayoutBut : MonoBehaviour
{
    public tk2dBaseSprite Spr;
    public int LayType;
    public void Active()
    {
        Spr.color = MenuManager.inst.ButColorAkt;
        MenuManager.inst.ScreenModes(LayType, false);
        MenuManager.inst.TmpLay = this;
    }
    public void Passive()
    {
        Spr.color = new Color32(81, 81, 81, 255);
    }
}
