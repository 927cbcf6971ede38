/*
 * Turns an integer selector into one fixed display state for a group of components set in the
 * Inspector: six Score slots, four Ekciz, four ChartFing, six ChartBos, one ChartPerd, one Barre
 * and a TextMeshPro label. Awake publishes the component through the static inst so other code can
 * call AssignNote on it. AssignNote first disables the label, then runs one switch case that makes
 * a hard-coded Assign, Yerles, Ac, Koy, Set, On, Off or Hide call on each of those slots. Cases 0
 * to 95 drive the Score, Ekciz, ChartFing, ChartBos, ChartPerd and Barre slots and leave the label
 * off. Cases 96 to 99 reset all of them and show a one-character label instead. A selector outside
 * 0 to 99 matches no case, so only the label is switched off and every other slot keeps what the
 * previous call gave it.
 */
using UnityEngine;

/// <summary>
/// Deriving from MonoBehaviour lets Unity call Awake. AssignNote indexes the arrays below with
/// constants up to 5 for Not and Bos and up to 3 for Ciz and Fing, so they need at least 6, 4, 4
/// and 6 elements. A shorter array throws IndexOutOfRangeException partway through a case, after
/// the earlier slots of that call have already been changed.
/// </summary>
public class NotaDef : MonoBehaviour
{
    /// <summary>
    /// Six entries, indices 0 to 5; every case calls either Assign(a, b, c, d) or Hide on each.
    /// Within a case the first argument grows as the index falls; case 0, for example, passes 3, 7,
    /// 10, 12 and 14 to Not[4] down to Not[0]. The Ciz switching below is tied to these first
    /// arguments, so changing them usually means revisiting Ciz too.
    /// </summary>
    public Score[] Not;
    /// <summary>
    /// Four toggles, each given On or Off in every case. Across the table, Ciz[0], Ciz[1] and
    /// Ciz[2] are On exactly when the smallest first argument passed to any Not entry is at most 1,
    /// 3 or 5 respectively. Ciz[3] is On exactly when the largest is 17. In case 3, for example,
    /// the smallest is 4, so only Ciz[2] is On. Keep this relation when editing Not values.
    /// </summary>
    public Ekciz[] Ciz;
    /// <summary>
    /// Four entries, each given Yerles with two small integers or Hide in every case. The first
    /// argument stays between 1 and 3 in every case except some from 68 to 95. In those cases
    /// Fing[3] gets Yerles(4,2), and that is the only place a 4 appears.
    /// </summary>
    public ChartFing[] Fing;
    /// <summary>
    /// Six entries, each given Ac with 0, 1 or 2 in every case; cases 96 to 99 pass 0 to all six.
    /// </summary>
    public ChartBos[] Bos;
    /// <summary>
    /// Gets exactly one Koy call per matched case. Cases 0 to 30 pass 0. Values from 1 to 6 appear
    /// only in cases 31 to 95, always together with Barr.Set(6,6).
    /// </summary>
    public ChartPerd Fret;
    /// <summary>
    /// Set(2,2) is used only in cases 12 and 21, and Set(6,6) in every case from 31 to 95. Every
    /// other case calls Hide.
    /// </summary>
    public Barre Barr;
    /// <summary>
    /// Shown only by cases 96 to 99. AssignNote disables its GameObject before the switch, so no
    /// other case needs a call of its own to keep it off.
    /// </summary>
    public TMPro.TextMeshPro Sus;

    /// <summary>
    /// Static handle so callers can reach the component as NotaDef.inst without searching the
    /// scene. It stays null until some instance's Awake has run, and with more than one instance
    /// the last Awake to run wins.
    /// </summary>
    public static NotaDef inst = null;
    /// <summary>
    /// Unity runs Awake on scene load before any Start of that scene's objects. Code that reads
    /// inst in Start or later therefore sees it set, while code in another object's Awake may still
    /// find it null.
    /// </summary>
    void Awake()
    {
        inst = this;;
    }


    /// <summary>
    /// Acc picks one of 100 presets, 0 to 99. Each matched case calls every Not, Ciz, Fing and Bos
    /// entry plus Fret and Barr, so the result never depends on the preset shown before. There is
    /// no default branch, so other values leave everything but the label as it was. The class keeps
    /// no record of the last selection.
    /// </summary>
    public void AssignNote(int Acc)
    {
        // Runs on every call, out-of-range Acc included, before any case. Only cases 96 to 99 turn
        // the label back on, so going from preset 97 to preset 5 leaves it off.
        Sus.gameObject.SetActive(false);

        // The presets form three runs by what they send to Fret and Barr. In 0 to 30, Koy gets 0
        // and Barr is hidden or given Set(2,2). In 31 to 95, Barr gets Set(6,6) with Koy from 0 to
        // 6. Cases 96 to 99 reset every slot and only show the label.
        switch(Acc)
        {
            // Base layout for several presets: Not[5] hidden, Not[4] at 3 and Not[0] at 14. Cases
            // 1, 2 and 15 to 19 keep those two ends and vary the middle. With 3 as the lowest
            // first argument, Ciz[1] and Ciz[2] are On.
            case 0:
                Not[5].Hide();
                Not[4].Assign(3,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,2);
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,3);
                Fing[3].Hide();

                // Here the placed Fing entries have second arguments 2, 4 and 3. Bos[1], Bos[3]
                // and Bos[2] get 0, Bos[0] and Bos[4] get 1, and Bos[5] gets 2.
                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(1);
                Bos[5].Ac(2);

                // Koy(0) together with Barr.Hide is the pairing used throughout cases 0 to 30,
                // except 12 and 21, which call Barr.Set(2,2).
                Fret.Koy(0);
                Barr.Hide();
                break;

            // Same as case 0 except that Not[1] gets second argument 1 instead of 0, Fing[0] is
            // hidden and Fing[3] is placed at (2,2). Ciz and Bos are unchanged.
            case 1:
                Not[5].Hide();
                Not[4].Assign(3,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,3);
                Fing[3].Yerles(2,2);

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(1);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Builds on case 1: Not[2] drops from 10 to 9, Fing[2] moves to (2,2), Fing[3] is
            // hidden again and Bos[2] becomes 1. The lowest first argument is still 3, so Ciz
            // matches case 0.
            case 2:
                Not[5].Hide();
                Not[4].Assign(3,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,2);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(1);
                Bos[3].Ac(0);
                Bos[4].Ac(1);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // First preset to pass true as the third argument, on Not[1] at 11, one above Not[2]'s
            // 10. The lowest first argument rises to 4, so Ciz[1] goes Off and only Ciz[2] stays
            // On. All four Fing entries are placed.
            case 3:
                Not[5].Hide();
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(6,1,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(11,0,true,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,4);
                Fing[1].Yerles(2,5);
                Fing[2].Yerles(2,3);
                Fing[3].Yerles(2,1);

                Bos[0].Ac(0);
                Bos[1].Ac(1);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Every Not entry gets second argument 0. The lowest first argument is 5, which still
            // keeps Ciz[2] On. Bos[0] and Bos[2] get 1 here.
            case 4:
                Not[5].Hide();
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,2);
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(1);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 4 with Not[2] changed to (11,2,true). 11 sits one below Not[1]'s 12, the same
            // one-step gap seen with the true entry in case 3. Fing[3] is placed at (3,3) and
            // Bos[2] goes back to 0.
            case 5:
                Not[5].Hide();
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(11,2,true,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,2);
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // First preset to hide both Not[5] and Not[4]. The lowest first argument is 6, above
            // every Ciz threshold, so all four Ciz are Off. Bos[4] and Bos[5] both get 2.
            case 6:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Yerles(1,1);
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,2);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 6 with Not[0] given second argument 1 and the Fing placements changed to (2,3),
            // (2,1) and (3,2). Bos stays 0, 0, 0, 1, 2, 2.
            case 7:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Yerles(2,3);
                Fing[1].Yerles(2,1);
                Fing[2].Yerles(3,2);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 7 with Not[1] moved from 13 to 12 and Fing rearranged to (1,2), (2,3) and
            // (2,1). Ciz and Bos are unchanged.
            case 8:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Yerles(1,2);
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(2,1);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // First preset to assign all six Not entries. Not[5] gets 0, the lowest first argument
            // in the table, so Ciz[0], Ciz[1] and Ciz[2] are all On. Only two Fing entries are
            // placed, and four of the six Bos entries get 1.
            case 9:
                Not[5].Assign(0,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(11,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,5);
                Fing[2].Yerles(2,4);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(1);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(1);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 9 with Not[2] given second argument 1, Fing[0] placed at (1,3) and Bos[2]
            // changed from 1 to 0.
            case 10:
                Not[5].Assign(0,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(9,1,false,false);
                Not[1].Assign(11,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,3);
                Fing[1].Yerles(2,5);
                Fing[2].Yerles(2,4);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(1);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 10 with Not[3] lowered from 7 to 6, Fing[2] hidden and Bos[3] raised to 1.
            case 11:
                Not[5].Assign(0,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(9,1,false,false);
                Not[1].Assign(11,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,3);
                Fing[1].Yerles(2,5);
                Fing[2].Hide();
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(0);
                Bos[5].Ac(1);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Hides Not[5] and Not[4] and turns all Ciz Off, like case 6, but the four visible Not
            // entries start at 8. This and case 21 are the only presets that call Barr.Set(2,2).
            case 12:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(8,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,4);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                // Contrast with case 30, which shares Not[3] to Not[1] with this case but hides
                // the barre.
                Barr.Set(2,2);
                break;

            // Six Not entries again, now from 2 to 16. Ciz[0] is Off because 2 is above 1, while
            // Ciz[1] and Ciz[2] stay On. All four Fing entries are placed, including one with
            // second argument 6.
            case 13:
                Not[5].Assign(2,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(2,5);
                Fing[1].Yerles(3,6);
                Fing[2].Yerles(3,2);
                Fing[3].Yerles(3,1);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(1);
                Bos[3].Ac(1);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Shares Not[5] to Not[2] with case 13 but ends on 11 and 15. Fing becomes (1,1),
            // (2,5) and (3,6) with Fing[3] hidden, and Bos[1] to Bos[3] get 1.
            case 14:
                Not[5].Assign(2,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(11,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,1);
                Fing[1].Yerles(2,5);
                Fing[2].Yerles(3,6);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(1);
                Bos[2].Ac(1);
                Bos[3].Ac(1);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 0's layout with Not[2] lowered from 10 to 9. Fing[2] is hidden instead of
            // placed, and Bos[2] becomes 1, giving the same Bos values as case 2.
            case 15:
                Not[5].Hide();
                Not[4].Assign(3,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,2);
                Fing[1].Yerles(2,4);
                Fing[2].Hide();
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(1);
                Bos[3].Ac(0);
                Bos[4].Ac(1);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 15 with second argument 1 on both Not[2] and Not[1]. Three Fing entries are
            // placed at (1,3), (2,4) and (2,2), and Bos[2] goes back to 0.
            case 16:
                Not[5].Hide();
                Not[4].Assign(3,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(9,1,false,false);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,3);
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,2);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(1);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 0 with Not[1] moved up to 13 and true passed as its third argument, one below
            // Not[0]'s 14. Fing[0] is hidden and Fing[3] is placed at (3,2). Bos matches case 0.
            case 17:
                Not[5].Hide();
                Not[4].Assign(3,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(13,0,true,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,3);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(1);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 0 with Not[1] moved down to 11 and flagged true, one above Not[2]'s 10. Fing[0]
            // and Fing[3] are hidden, and Bos[1] becomes 1.
            case 18:
                Not[5].Hide();
                Not[4].Assign(3,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(11,0,true,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,3);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(1);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Combines Not[2] at 9, as in case 15, with Not[1] at 13 flagged true, as in case 17.
            // Only Fing[1] and Fing[3] are placed, and Bos[2] is 1.
            case 19:
                Not[5].Hide();
                Not[4].Assign(3,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(13,0,true,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Hide();
                Fing[3].Yerles(3,2);

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(1);
                Bos[3].Ac(0);
                Bos[4].Ac(1);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // The lowest first argument is 5, so only Ciz[2] is On, as in case 4. Bos[0] to Bos[2]
            // get 1, and only Fing[1] and Fing[2] are placed.
            case 20:
                Not[5].Hide();
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(11,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(1);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Same four Not first arguments as case 8 (6, 10, 12, 15), all with second argument 0.
            // A single Fing entry is placed, and the barre uses Set(2,2) as in case 12.
            case 21:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Hide();
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Set(2,2);
                break;

            // Case 21's Not values with second argument 1 on Not[1] and Not[0]. Fing[1] to Fing[3]
            // are placed at (2,3), (2,2) and (2,1), and the barre is hidden again.
            case 22:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(2,2);
                Fing[3].Yerles(2,1);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Not[1] and Not[0] move up to 13 and 16, still below 17, so Ciz[3] stays Off. Fing[1]
            // is hidden while the other three are placed.
            case 23:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Yerles(2,3);
                Fing[1].Hide();
                Fing[2].Yerles(3,2);
                Fing[3].Yerles(3,1);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Not[0] is 14 and flagged true, one above Not[1]'s 13. Unlike cases 21 to 23, Bos[0]
            // gets 1.
            case 24:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(14,0,true,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,2);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Not[1] returns to 12 while Not[0] stays at 16. Fing[0], Fing[1] and Fing[3] are
            // placed, and Fing[2] is hidden.
            case 25:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Yerles(1,2);
                Fing[1].Yerles(2,3);
                Fing[2].Hide();
                Fing[3].Yerles(3,1);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Same Not first arguments as case 11, but Not[2] has second argument 0. Only Fing[1]
            // is placed, and Bos[0] to Bos[3] all get 1.
            case 26:
                Not[5].Assign(0,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(9,0,false,false);
                Not[1].Assign(11,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,5);
                Fing[2].Hide();
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(1);
                Bos[3].Ac(1);
                Bos[4].Ac(0);
                Bos[5].Ac(1);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 26 with second argument 1 on Not[3] and Not[2]. Fing[0] and Fing[1] are both
            // placed with first argument 1, and Bos[2] and Bos[3] drop to 0.
            case 27:
                Not[5].Assign(0,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(6,1,false,false);
                Not[2].Assign(9,1,false,false);
                Not[1].Assign(11,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Yerles(1,4);
                Fing[1].Yerles(1,3);
                Fing[2].Yerles(2,5);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(1);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Six Not entries with Not[1] at 11 flagged true next to Not[2]'s 10. Three Fing
            // entries are placed, all with first argument 2.
            case 28:
                Not[5].Assign(0,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(11,0,true,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,5);
                Fing[2].Yerles(2,4);
                Fing[3].Yerles(2,3);

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(1);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Case 28 with Not[3] lowered from 7 to 6, Fing[2] moved to (2,3), Fing[3] hidden and
            // Bos[3] set to 1.
            case 29:
                Not[5].Assign(0,0,false,false);
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(6,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(11,0,true,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,5);
                Fing[2].Yerles(2,3);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(1);
                Bos[2].Ac(0);
                Bos[3].Ac(1);
                Bos[4].Ac(0);
                Bos[5].Ac(1);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Same Not[3] to Not[1] as case 12, but Not[0] is 14 instead of 15. Fing[0] is placed
            // and Bos[0] is 1, and unlike case 12 the barre is hidden. Last preset before the run
            // that calls Barr.Set(6,6).
            case 30:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(8,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(14,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Yerles(1,2);
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,4);
                Fing[3].Hide();

                Bos[0].Ac(1);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Hide();
                break;

            // Opens the run 31 to 95, where Barr always gets Set(6,6); here Koy gets 4. First
            // preset to pass true as the fourth argument, on Not[2] and Not[0], both with second
            // argument 1. Fing[1] to Fing[3] sit at (3,4), (3,3) and (3,2).
            case 31:
                Not[5].Hide();
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(12,1,false,true);
                Not[1].Assign(14,1,false,false);
                Not[0].Assign(16,1,false,true);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                // Nonzero Koy values come only with Barr.Set(6,6). In this run, presets that share
                // first arguments often differ only in Koy and the Not second arguments.
                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Every Not first argument is one above case 31's (6, 10, 13, 15, 17), and Koy rises
            // from 4 to 6. Reaching 17 on Not[0] turns Ciz[3] On, and the new lowest value 6 turns
            // Ciz[2] Off. The fourth-argument flags move to Not[3] and Not[1].
            case 32:
                Not[5].Hide();
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(10,1,false,true);
                Not[2].Assign(13,1,false,false);
                Not[1].Assign(15,3,false,true);
                Not[0].Assign(17,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // All six Not entries have second argument 1 and the lowest value is 1, so Ciz[0] to
            // Ciz[2] are On. Every Bos gets 0 and Koy is 2.
            case 33:
                Not[5].Assign(1,1,false,false);
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(10,1,false,true);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,4);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Case 33 shifted up by one on every Not first argument (2 to 16), with Koy 4 instead
            // of 2. The lowest value 2 turns Ciz[0] Off. Fing and Bos are identical to case 33.
            case 34:
                Not[5].Assign(2,1,false,false);
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(11,1,false,true);
                Not[1].Assign(13,1,false,false);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,4);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Hides Not[5] again and starts at 3, so Ciz[0] is Off while Ciz[1] and Ciz[2] are On.
            // Not[1] has second argument 3 together with a true fourth argument, and Koy is 0.
            case 35:
                Not[5].Hide();
                Not[4].Assign(3,1,false,false);
                Not[3].Assign(7,1,false,false);
                Not[2].Assign(10,1,false,false);
                Not[1].Assign(12,3,false,true);
                Not[0].Assign(14,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Not[4] starts at 4, so Ciz[1] goes Off. The true fourth argument moves to Not[1] at
            // 13, and Koy is 2. Fing and Bos match case 35.
            case 36:
                Not[5].Hide();
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(13,1,false,true);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // No true flags at all. Not[1] has second argument 2 and the rest have 0. Fing[1]
            // moves to (2,2) while Fing[2] and Fing[3] sit at (3,4) and (3,3), and Koy is 3.
            case 37:
                Not[5].Hide();
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(9,0,false,false);
                Not[2].Assign(12,0,false,false);
                Not[1].Assign(14,2,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 37 (5, 9, 12, 14, 16). Second argument is 1 everywhere
            // except Not[1], Not[2] has a true fourth argument, and Koy is 4.
            case 38:
                Not[5].Hide();
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(12,1,false,true);
                Not[1].Assign(14,0,false,false);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Each first argument is one above case 38's, reaching 17, so Ciz[3] is On. The true
            // fourth argument sits on Not[1], and Koy is 6.
            case 39:
                Not[5].Hide();
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(10,1,false,false);
                Not[2].Assign(13,1,false,false);
                Not[1].Assign(15,1,false,true);
                Not[0].Assign(17,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // Six Not entries from 1, so three Ciz are On. Not[2] has second argument 2 and the
            // others 0. Only Fing[2] and Fing[3] are placed, all Bos get 0 and Koy is 0.
            case 40:
                Not[5].Assign(1,0,false,false);
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(8,0,false,false);
                Not[2].Assign(10,2,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,4);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 40. Each second argument of 0 becomes 1 and Not[2]'s 2
            // becomes 0. Koy is 2; everything else matches case 40.
            case 41:
                Not[5].Assign(1,1,false,false);
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,4);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Case 40 shifted up by one on every first argument (2 to 16), so Ciz[0] turns Off.
            // Second arguments follow case 40, and Koy is 3.
            case 42:
                Not[5].Assign(2,0,false,false);
                Not[4].Assign(6,0,false,false);
                Not[3].Assign(9,0,false,false);
                Not[2].Assign(11,2,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,4);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Relates to case 42 as case 41 relates to case 40: second arguments of 0 become 1 and
            // Not[2]'s 2 becomes 0. Koy is 4.
            case 43:
                Not[5].Assign(2,1,false,false);
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(13,1,false,false);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,4);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Hides Not[5], starts at 3 and puts true fourth arguments on Not[2] and Not[0].
            // Fing[1] is (2,2) and Koy is 0.
            case 44:
                Not[5].Hide();
                Not[4].Assign(3,1,false,false);
                Not[3].Assign(7,1,false,false);
                Not[2].Assign(10,1,false,true);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(14,1,false,true);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Not[4] starts at 4, so Ciz[1] is Off. There are no fourth-argument flags, Koy is 2,
            // and Fing and Bos match case 44.
            case 45:
                Not[5].Hide();
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Starts at 5 with a true fourth argument on Not[1]. Fing[1] is hidden, leaving (3,4)
            // and (3,2) placed, and Koy is 4.
            case 46:
                Not[5].Hide();
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(14,1,false,true);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Starts at 6 and reaches 17, so Ciz[3] is the only Ciz On. Not[1] has second argument
            // 3, true fourth arguments sit on Not[2] and Not[0], and Koy is 6.
            case 47:
                Not[5].Hide();
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(10,1,false,false);
                Not[2].Assign(12,1,false,true);
                Not[1].Assign(15,3,false,false);
                Not[0].Assign(17,1,false,true);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // Six Not entries from 1, with Not[3] carrying second argument 2. Fing[1] at (2,3) and
            // Fing[2] at (3,5) are placed, all Bos get 0 and Koy is 0.
            case 48:
                Not[5].Assign(1,0,false,false);
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(7,2,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 48. The 0 second arguments become 1, Not[3]'s 2 becomes
            // 0, Not[1] gets a true fourth argument and Koy is 2.
            case 49:
                Not[5].Assign(1,1,false,false);
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(10,1,false,false);
                Not[1].Assign(12,1,false,true);
                Not[0].Assign(15,1,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Every first argument is one above case 49's (2 to 16), so Ciz[0] turns Off. True
            // fourth arguments sit on Not[3] and Not[1], and Koy is 4.
            case 50:
                Not[5].Assign(2,1,false,false);
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(8,1,false,true);
                Not[2].Assign(11,1,false,false);
                Not[1].Assign(13,1,false,true);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Hides Not[5] and starts at 3, with Not[1] at second argument 3 and true fourth
            // arguments on Not[2] and Not[0]. Koy is 1, a value used only here and in case 66.
            case 51:
                Not[5].Hide();
                Not[4].Assign(3,1,false,false);
                Not[3].Assign(7,1,false,false);
                Not[2].Assign(9,1,false,true);
                Not[1].Assign(12,3,false,false);
                Not[0].Assign(14,1,false,true);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(1);
                Barr.Set(6,6);
                break;

            // Second argument 2 on Not[2] and Not[1], 0 on the rest, and no flags. Fing[1] at
            // (2,2) and Fing[2] at (3,4) are placed, every Bos gets 0 and Koy is 3.
            case 52:
                Not[5].Hide();
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(9,0,false,false);
                Not[2].Assign(11,2,false,false);
                Not[1].Assign(14,2,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 52 (5, 9, 11, 14, 16). Second arguments of 0 become 1
            // and of 2 become 0, as between cases 40 and 41. Koy is 4.
            case 53:
                Not[5].Hide();
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(14,0,false,false);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Case 53 shifted up by one (6 to 17), so Ciz[3] is the only Ciz On. True fourth
            // arguments sit on Not[2] and Not[0], Bos[5] gets 2 and Koy is 6.
            case 54:
                Not[5].Hide();
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(10,1,false,false);
                Not[2].Assign(12,1,false,true);
                Not[1].Assign(15,1,false,false);
                Not[0].Assign(17,1,false,true);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // Six Not entries from 1, with second argument 2 on Not[3] and Not[2]. Only Fing[2] is
            // placed, at (3,5), and Koy is 0.
            case 55:
                Not[5].Assign(1,0,false,false);
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(7,2,false,false);
                Not[2].Assign(10,2,false,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 55, with 0 becoming 1 and 2 becoming 0. Koy is 2.
            case 56:
                Not[5].Assign(1,1,false,false);
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Case 55 shifted up by one (2 to 16), so Ciz[0] is Off. Only Not[2] keeps second
            // argument 2, and Koy is 3.
            case 57:
                Not[5].Assign(2,0,false,false);
                Not[4].Assign(6,0,false,false);
                Not[3].Assign(8,0,false,false);
                Not[2].Assign(11,2,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 57, with 0 becoming 1, Not[2]'s 2 becoming 0 and a true
            // fourth argument on Not[3]. Koy is 4.
            case 58:
                Not[5].Assign(2,1,false,false);
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(8,1,false,true);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(13,1,false,false);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Case 44 with Not[2] lowered from 10 to 9 and Fing[3] hidden. The fourth-argument
            // flags stay on Not[2] and Not[0], and Koy is 0.
            case 59:
                Not[5].Hide();
                Not[4].Assign(3,1,false,false);
                Not[3].Assign(7,1,false,false);
                Not[2].Assign(9,1,false,true);
                Not[1].Assign(12,1,false,false);
                Not[0].Assign(14,1,false,true);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Case 45 with Not[2] at 10 instead of 11 and Fing[3] hidden. Koy is 2.
            case 60:
                Not[5].Hide();
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,2);
                Fing[2].Yerles(3,4);
                Fing[3].Hide();

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Starts at 5 with second argument 1 throughout and true fourth arguments on Not[2]
            // and Not[0]. Fing[1] to Fing[3] sit at (2,3), (3,4) and (3,2), and Koy is 4.
            case 61:
                Not[5].Hide();
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(11,1,false,true);
                Not[1].Assign(14,1,false,false);
                Not[0].Assign(16,1,false,true);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Case 61 shifted up by one (6 to 17), so Ciz[3] is On. Not[2] and Not[1] carry second
            // argument 3, fourth-argument flags move to Not[3] and Not[1], and Koy is 6.
            case 62:
                Not[5].Hide();
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(10,1,false,true);
                Not[2].Assign(12,3,false,false);
                Not[1].Assign(15,3,false,true);
                Not[0].Assign(17,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // Six Not entries from 1 with second argument 1 and true fourth arguments on Not[3]
            // and Not[1]. Fing is (2,4), (2,3) and (3,5), and Koy is 2.
            case 63:
                Not[5].Assign(1,1,false,false);
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(7,1,false,true);
                Not[2].Assign(10,1,false,false);
                Not[1].Assign(12,1,false,true);
                Not[0].Assign(15,1,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,3);
                Fing[3].Yerles(3,5);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Case 63 shifted up by one (2 to 16), so Ciz[0] is Off. There are no flags and only
            // Not[3] has second argument 1. Fing matches case 63, and Koy is 3.
            case 64:
                Not[5].Assign(2,0,false,false);
                Not[4].Assign(6,0,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,3);
                Fing[3].Yerles(3,5);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 64. Not[3] has second argument 3 with a true fourth
            // argument, Not[1] also has a true fourth argument, the rest have 1, and Koy is 4.
            case 65:
                Not[5].Assign(2,1,false,false);
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(8,3,false,true);
                Not[2].Assign(11,1,false,false);
                Not[1].Assign(13,1,false,true);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,4);
                Fing[2].Yerles(2,3);
                Fing[3].Yerles(3,5);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Starts at 3 with Not[2] and Not[1] at second argument 3 and true fourth arguments on
            // Not[2] and Not[0]. Fing is (2,3), (3,4) and (3,2), and Koy is 1.
            case 66:
                Not[5].Hide();
                Not[4].Assign(3,1,false,false);
                Not[3].Assign(7,1,false,false);
                Not[2].Assign(9,3,false,true);
                Not[1].Assign(12,3,false,false);
                Not[0].Assign(14,1,false,true);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(1);
                Barr.Set(6,6);
                break;

            // Starts at 4, so Ciz[1] is Off. True fourth arguments sit on Not[3] and Not[1], Fing
            // matches case 66, and Koy is 2.
            case 67:
                Not[5].Hide();
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(8,1,false,true);
                Not[2].Assign(10,1,false,false);
                Not[1].Assign(13,1,false,true);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(2,3);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // First preset with Fing[3].Yerles(4,2). Not[1] at 15 is flagged true in the third
            // argument, next to Not[0]'s 16, and Koy is 3.
            case 68:
                Not[5].Hide();
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(9,0,false,false);
                Not[2].Assign(12,0,false,false);
                Not[1].Assign(15,0,true,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Hides Not[0] as well as Not[5], leaving four entries at 5, 9, 12 and 15 with second
            // argument 1. Fing and Bos match case 68, and Koy is 4.
            case 69:
                Not[5].Hide();
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(12,1,false,false);
                Not[1].Assign(15,1,false,false);
                Not[0].Hide();

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Case 69 shifted up by one (6, 10, 13, 16). The top stays at 16, below 17, and the
            // lowest is 6, above 5, so all Ciz are Off. Koy is 6.
            case 70:
                Not[5].Hide();
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(10,1,false,false);
                Not[2].Assign(13,1,false,false);
                Not[1].Assign(16,1,false,false);
                Not[0].Hide();

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // Six Not entries from 1. Not[2] at 11 has second argument 2 and third argument true,
            // next to Not[1]'s 12. Fing is (3,5), (3,4) and (3,3), and Koy is 0.
            case 71:
                Not[5].Assign(1,0,false,false);
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(8,0,false,false);
                Not[2].Assign(11,2,true,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,5);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 71, with 0 becoming 1 and 2 becoming 0. The
            // third-argument flag moves from Not[2] to Not[1], and Koy is 2.
            case 72:
                Not[5].Assign(1,1,false,false);
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(12,1,true,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,5);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Case 71 shifted up by one (2 to 16), so Ciz[0] is Off. The third-argument flag sits
            // on Not[1] at 13, next to Not[2]'s 12, and Koy is 3.
            case 73:
                Not[5].Assign(2,0,false,false);
                Not[4].Assign(6,0,false,false);
                Not[3].Assign(9,0,false,false);
                Not[2].Assign(12,0,false,false);
                Not[1].Assign(13,0,true,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,5);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 73 with second argument 1 everywhere. A true fourth
            // argument is added on Not[2], the third-argument flag stays on Not[1], and Koy is 4.
            case 74:
                Not[5].Assign(2,1,false,false);
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(12,1,false,true);
                Not[1].Assign(13,1,true,false);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,5);
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Hides both Not[5] and Not[0], leaving 3, 7, 10 and 13 with second argument 1. The
            // lowest value 3 keeps Ciz[1] On, Fing matches case 68, and Koy is 0.
            case 75:
                Not[5].Hide();
                Not[4].Assign(3,1,false,false);
                Not[3].Assign(7,1,false,false);
                Not[2].Assign(10,1,false,false);
                Not[1].Assign(13,1,false,false);
                Not[0].Hide();

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Starts at 4, so Ciz[1] is Off. Not[0] at 15 is flagged true in the third argument,
            // next to Not[1]'s 14, and Koy is 2.
            case 76:
                Not[5].Hide();
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(14,0,false,false);
                Not[0].Assign(15,1,true,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Starts at 5. Not[2] at 12 has third argument true, next to Not[1]'s 13. Only Fing[2]
            // and Fing[3] are placed, and Koy is 3.
            case 77:
                Not[5].Hide();
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(9,0,false,false);
                Not[2].Assign(12,0,true,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(16,0,false,false);


                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 77 with second argument 1 everywhere, plus a true
            // fourth argument on Not[1]. Koy is 4.
            case 78:
                Not[5].Hide();
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(12,1,true,false);
                Not[1].Assign(13,1,false,true);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Case 78 shifted up by one (6, 10, 13, 14, 17), so Ciz[3] is the only Ciz On. The
            // third-argument flag stays on Not[2], now 13 next to 14, and Koy is 6.
            case 79:
                Not[5].Hide();
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(10,1,false,false);
                Not[2].Assign(13,1,true,false);
                Not[1].Assign(14,1,false,true);
                Not[0].Assign(17,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // Hides Not[5] and Not[4] and starts at 7, so all Ciz are Off. Not[0] at 15 has third
            // argument true, next to Not[1]'s 14. Bos[4] and Bos[5] get 2, and Koy is 2.
            case 80:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(14,0,false,false);
                Not[0].Assign(15,1,true,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Case 80 shifted up by one (8, 12, 15, 16) with second argument 0 everywhere. Koy is
            // 3.
            case 81:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(8,0,false,false);
                Not[2].Assign(12,0,false,false);
                Not[1].Assign(15,0,false,false);
                Not[0].Assign(16,0,true,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 81 with second argument 1 and a true fourth argument on
            // Not[1]. Koy is 4.
            case 82:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(12,1,false,false);
                Not[1].Assign(15,1,false,true);
                Not[0].Assign(16,1,true,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Only four Not entries (9, 13, 16, 17), but Not[0] reaches 17, so Ciz[3] is On.
            // Not[1] at 16 has third argument true. Koy is 5, used only here.
            case 83:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(9,0,false,false);
                Not[2].Assign(13,0,false,false);
                Not[1].Assign(16,0,true,false);
                Not[0].Assign(17,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(5);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 83 with second argument 1 and a true fourth argument on
            // Not[0]. Koy is 6.
            case 84:
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(13,1,false,false);
                Not[1].Assign(16,1,true,false);
                Not[0].Assign(17,1,false,true);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,3);
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(2);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // Hides Not[5] and starts at 3. Not[2] at 10 has third argument true, next to Not[1]'s
            // 11, and Not[1] has a true fourth argument. Only Fing[2] and Fing[3] are placed, and
            // Koy is 0.
            case 85:
                Not[5].Hide();
                Not[4].Assign(3,1,false,false);
                Not[3].Assign(7,1,false,false);
                Not[2].Assign(10,1,true,false);
                Not[1].Assign(11,1,false,true);
                Not[0].Assign(14,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Starts at 4, so Ciz[1] is Off. The third-argument flag sits on Not[1] at 12, next to
            // Not[2]'s 11. Fing matches case 85, and Koy is 2.
            case 86:
                Not[5].Hide();
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(12,1,true,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,4);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Not values 5, 9, 11, 15 and 16, with Not[2] at second argument 2 and Not[1] flagged
            // true in the third argument. Fing[1] at (3,4) and Fing[3] at (4,2) are placed with
            // Fing[2] hidden, and Koy is 3.
            case 87:
                Not[5].Hide();
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(9,0,false,false);
                Not[2].Assign(11,2,false,false);
                Not[1].Assign(15,0,true,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Hide();
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 87, with 0 becoming 1 and 2 becoming 0, plus a true
            // fourth argument on Not[0]. Koy is 4.
            case 88:
                Not[5].Hide();
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(9,1,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(15,1,true,false);
                Not[0].Assign(16,1,false,true);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Hide();
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Not values 6, 10, 12, 16 and 17, so Ciz[3] is On. Not[1] at 16 has third argument
            // true next to 17, and true fourth arguments sit on Not[2] and Not[0]. Koy is 6.
            case 89:
                Not[5].Hide();
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(10,1,false,false);
                Not[2].Assign(12,1,false,true);
                Not[1].Assign(16,1,true,false);
                Not[0].Assign(17,1,false,true);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].On();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Hide();
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(6);
                Barr.Set(6,6);
                break;

            // Six Not entries from 1, with Not[3] and Not[2] at second argument 2. Not[2] at 11
            // has third argument true, next to 12. Fing is (3,5) and (3,3), and Koy is 0.
            case 90:
                Not[5].Assign(1,0,false,false);
                Not[4].Assign(5,0,false,false);
                Not[3].Assign(7,2,false,false);
                Not[2].Assign(11,2,true,false);
                Not[1].Assign(12,0,false,false);
                Not[0].Assign(15,0,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 90, with 0 becoming 1 and 2 becoming 0. The
            // third-argument flag moves to Not[1], and Koy is 2.
            case 91:
                Not[5].Assign(1,1,false,false);
                Not[4].Assign(5,1,false,false);
                Not[3].Assign(7,0,false,false);
                Not[2].Assign(11,0,false,false);
                Not[1].Assign(12,1,true,false);
                Not[0].Assign(15,1,false,false);

                Ciz[0].On();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // Case 90 shifted up by one (2 to 16), so Ciz[0] is Off. Every second argument is 0,
            // the third-argument flag is on Not[2], and Koy is 3.
            case 92:
                Not[5].Assign(2,0,false,false);
                Not[4].Assign(6,0,false,false);
                Not[3].Assign(8,0,false,false);
                Not[2].Assign(12,0,true,false);
                Not[1].Assign(13,0,false,false);
                Not[0].Assign(16,0,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(3);
                Barr.Set(6,6);
                break;

            // Same first arguments as case 92 with second argument 1, plus true fourth arguments
            // on Not[3] and Not[1]. Koy is 4.
            case 93:
                Not[5].Assign(2,1,false,false);
                Not[4].Assign(6,1,false,false);
                Not[3].Assign(8,1,false,true);
                Not[2].Assign(12,1,true,false);
                Not[1].Assign(13,1,false,true);
                Not[0].Assign(16,1,false,false);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Yerles(3,5);
                Fing[3].Yerles(3,3);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(4);
                Barr.Set(6,6);
                break;

            // Hides Not[5] and uses 3, 7, 9, 13 and 14. Not[1] at 13 has third argument true next
            // to 14, and true fourth arguments sit on Not[3] and Not[0]. Fing is (3,4) and (4,2),
            // and Koy is 0.
            case 94:
                Not[5].Hide();
                Not[4].Assign(3,1,false,false);
                Not[3].Assign(7,1,false,true);
                Not[2].Assign(9,1,false,false);
                Not[1].Assign(13,1,true,false);
                Not[0].Assign(14,1,false,true);

                Ciz[0].Off();
                Ciz[1].On();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Hide();
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(0);
                Barr.Set(6,6);
                break;

            // Starts at 4, so Ciz[1] is Off. Not[0] at 15 has third argument true next to Not[1]'s
            // 14, and Koy is 2. Last preset that calls Barr.Set(6,6).
            case 95:
                Not[5].Hide();
                Not[4].Assign(4,0,false,false);
                Not[3].Assign(8,1,false,false);
                Not[2].Assign(10,0,false,false);
                Not[1].Assign(14,0,false,false);
                Not[0].Assign(15,1,true,false);

                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].On();
                Ciz[3].Off();

                Fing[0].Hide();
                Fing[1].Yerles(3,4);
                Fing[2].Hide();
                Fing[3].Yerles(4,2);

                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(2);

                Fret.Koy(2);
                Barr.Set(6,6);
                break;

            // First of four label presets. All four reset every other slot the same way: every Not
            // to Hide, every Ciz to Off, every Fing to Hide, every Bos to 0, Fret.Koy(0) and
            // Barr.Hide. They differ only in the label's text, font size and local position.
            case 96:
                // Re-enables the label that was disabled at the top of AssignNote. Cases 96 to 99
                // each write all three properties below, so switching between them never keeps a
                // size or position from the previous one.
                Sus.gameObject.SetActive(true);
                Sus.text = ";";
                // Case 96 alone uses size 6.74 at the origin. Cases 97 and 98 use 4.75 at y 0.06,
                // and case 99 uses 4.75 at y 0.131. Positions are relative to the label's parent
                // because localPosition is set.
                Sus.fontSize = 6.74f;
                Sus.transform.localPosition = new Vector3(0,0,0);
                
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Hide();
                Not[2].Hide();
                Not[1].Hide();
                Not[0].Hide();
                
                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();
                
                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Hide();
                Fing[3].Hide();
                
                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Hide();
                break;
            // Same reset as case 96, with a different single-character text and the smaller font
            // size.
            case 97:
                Sus.gameObject.SetActive(true);
                Sus.text = "<";
                Sus.fontSize = 4.75f;
                Sus.transform.localPosition = new Vector3(0,0.06f,0);
                
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Hide();
                Not[2].Hide();
                Not[1].Hide();
                Not[0].Hide();
                
                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();
                
                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Hide();
                Fing[3].Hide();
                
                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Hide();
                break;
            // Same size and position as case 97; only the text differs.
            case 98:
                Sus.gameObject.SetActive(true);
                Sus.text = "?";
                Sus.fontSize = 4.75f;
                Sus.transform.localPosition = new Vector3(0,0.06f,0);
                
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Hide();
                Not[2].Hide();
                Not[1].Hide();
                Not[0].Hide();
                
                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();
                
                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Hide();
                Fing[3].Hide();
                
                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Hide();
                break;
            // Last preset. It keeps the size of cases 97 and 98 but raises the label to y 0.131.
            // Any Acc above 99 falls past this case and changes nothing but the label.
            case 99:
                Sus.gameObject.SetActive(true);
                Sus.text = ">";
                Sus.fontSize = 4.75f;
                Sus.transform.localPosition = new Vector3(0,0.131f,0);
                
                Not[5].Hide();
                Not[4].Hide();
                Not[3].Hide();
                Not[2].Hide();
                Not[1].Hide();
                Not[0].Hide();
                
                Ciz[0].Off();
                Ciz[1].Off();
                Ciz[2].Off();
                Ciz[3].Off();
                
                Fing[0].Hide();
                Fing[1].Hide();
                Fing[2].Hide();
                Fing[3].Hide();
                
                Bos[0].Ac(0);
                Bos[1].Ac(0);
                Bos[2].Ac(0);
                Bos[3].Ac(0);
                Bos[4].Ac(0);
                Bos[5].Ac(0);

                Fret.Koy(0);
                Barr.Hide();
                break;
        }
    }
}
