/*
 * Level or exam tile on a menu. It shows its score out of 10 with a progress bar and switches to
 * unlocked colors when opened. On press it hands its lock state, IDs and score to MenuManager.
 */
using UnityEngine;
using TMPro;
public class KilAc : MonoBehaviour
{
    public bool isSinav;
    public bool isDiploma;
    public TextMeshPro Sisaret;
    public TextMeshPro SoSayi;
    public tk2dBaseSprite Zemin;
    public tk2dSprite Kep;
    public bool Acik;
    public int KilID;
    public int SSayi;
    public int SinavID;
    public int EnazGerek;
    public int Basari;

    public tk2dTiledSprite Tiled;
    void Start()
    {

    }

    public void UpdateBasari(int Basar)
    {
        Basari = Basar;
        if (Basari > 0)
        {
            Sisaret.text = Basari + "/10";
        }
        // The bar width grows with each point from 6 upward, e.g. 8 gives 60.79. Scores under 6
        // leave the bar as it was, and scores above 10 show it with unchanged dimensions.
        if (Basari >= 6)
        {
            Tiled.gameObject.SetActive(true);
            switch (Basari)
            {
                case 6:
                    Tiled.dimensions = new Vector2(20.31f, 24.55f);
                    break;
                case 7:
                    Tiled.dimensions = new Vector2(41.38f, 24.55f);
                    break;
                case 8:
                    Tiled.dimensions = new Vector2(60.79f, 24.55f);
                    break;
                case 9:
                    Tiled.dimensions = new Vector2(81.03f, 24.55f);
                    break;
                case 10:
                    Tiled.dimensions = new Vector2(100.08f, 24.55f);
                    Sisaret.color = MenuManager.inst.Basari;
                    break;
            }
        }
    }

    public void Bastir()
    {
        // KilidiAc runs before SinavID and SorSayi are set, so during that call MenuManager still
        // holds their previous values.
        MenuManager.inst.KilidiAc(Acik, KilID, isSinav, SinavID, Basari, EnazGerek,isDiploma);
        MenuManager.inst.SinavID = KilID;
        MenuManager.inst.SorSayi = SSayi;
    }
    public void Actir()
    {
        Acik = true;
        Kep.color = MenuManager.inst.AcilYazi;
        Zemin.color = MenuManager.inst.ButColorPas;
        SoSayi.color = MenuManager.inst.AcilYazi;

    }

    public void HedAktif()
    {
        Sisaret.color = new Color32(206, 206, 206, 255);
        SoSayi.color = MenuManager.inst.AcilYazi;
    }
}
