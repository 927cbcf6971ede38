/*
 * Chord menu button whose highlight follows isRaktif, using MenuManager's active colors.
 */
using UnityEngine;
using TMPro;

public class MenuChords : MonoBehaviour
{
    public tk2dBaseSprite MenuBut;
    public TextMeshPro MenButIsim;
    public BoxCollider MenuButCol;
    public bool ButisAktif;
    public int ButID;
    public string Chrisim;
    public bool isRaktif;
    public int ListNo;

    
    // Use this for initialization
    void Start()
    {

    }

    public void Aktif()
    {
        // Toggling off calls Pasif, which is empty, so the active colors stay until something else
        // resets them.
        isRaktif = !isRaktif;
        if (isRaktif) { Raktif(); }
        else { Pasif(); }
    }
    public void YukleAktif()
    {
        // Forces the active state without toggling, so calling it twice keeps the button on.
        isRaktif = true;
        MenuBut.color = MenuManager.inst.ButColorAkt;
        MenButIsim.color = MenuManager.inst.IsimColorAkt;
    }
    public void Raktif()
    {
        MenuBut.color = MenuManager.inst.ButColorAkt;
        MenButIsim.color = MenuManager.inst.IsimColorAkt;
    }
    public void Pasif()
    {

    }



}
