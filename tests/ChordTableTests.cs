/*
 * Checks the chord table against the drawn chart and the note wheel. Chart reads the drawn chart
 * back from the positions of the barre, finger dots and string marks and rebuilds the table's
 * "frets|fingers" text. The first test feeds every root-and-type pair on the wheel through group 1
 * and expects each to find its chord. The second compares sample rows of ChordTable.txt with the
 * chart and checks the Sus label and the ledger lines.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChordTableTests : SceneTest
{
    /// <summary>The chart as drawn, in the table's form: frets from the low string, fingers of the fretted strings.</summary>
    static string Chart()
    {
        NotaDef d = NotaDef.inst;
        string fr = d.Fret.Fr.text;
        // A blank first-fret label counts as fret 1.
        int first = fr == "" ? 1 : int.Parse(fr);
        // The arrays are indexed by string number from 1 to 6, so index 0 is never filled.
        string[] frets = new string[7], fingers = new string[7];
        Barre b = d.Barr;
        // A barre at z 9 or more is skipped. Otherwise its x gives the last string and its width
        // gives how many strings it covers; for example, x 0.695 and width 59.6 give tel 2 and
        // kaps 2, so strings 1 and 2 get the first fret and finger 1.
        if (b.transform.localPosition.z < 9)
        {
            int tel = (int)Math.Round((0.695f - b.transform.localPosition.x) / 0.175f) + 2;
            int kaps = (int)Math.Round((b.Bar.dimensions.x - 59.6f) / 35.25f) + 2;
            for (int s = tel - kaps + 1; s <= tel; s++) { frets[s] = first.ToString(); fingers[s] = "1"; }
        }
        // Finger dots and open/muted marks share the string columns: x 0.878 (string 1) to -0.878 (string 6).
        for (int k = 0; k < 4; k++)
        {
            Vector3 p = d.Fing[k].transform.localPosition;
            // Dots with z above 8 are skipped.
            if (p.z > 8) continue;
            // For example, x -0.878 gives (1.756 / 0.35) rounded to 5, plus 1, which is string 6.
            // For the fret, y 0.17 gives first - 1, and each 0.42 lower adds one.
            int s = (int)Math.Round((0.878f - p.x) / 0.35f) + 1;
            frets[s] = ((int)Math.Round((0.17f - p.y) / 0.42f) + first - 1).ToString();
            fingers[s] = (k + 1).ToString();
        }
        foreach (ChartBos m in d.Bos)
        {
            int s = (int)Math.Round((0.878f - m.transform.localPosition.x) / 0.35f) + 1;
            // A non-empty open or muted mark replaces the string's fret and clears its finger, so
            // that string adds nothing to the finger list.
            if (m.Sig.text != "") { frets[s] = m.Sig.text; fingers[s] = null; }
        }
        if (frets.All(f => f == null)) return "|";
        // Skip(1) drops the unused index 0 and Reverse puts string 6 first; fingers left null are
        // dropped.
        return string.Join(",", frets.Skip(1).Reverse()) + "|" + string.Join(",", fingers.Skip(1).Reverse().Where(f => f != null));
    }

    [Fact]
    public void ChordTable_EveryNameTheNoteWheelBuildsFindsItsChord()
    {
        Server();
        Start(2);
        MenuManager m = MenuManager.inst;
        // Wheel entries with No set are roots and the rest are chord types, so the nested loops
        // try every root-and-type pair.
        NotaSelect[] wheel = World.AllObjects.Select(g => g.GetComponent<NotaSelect>()).Where(n => n != null).ToArray();
        Cmd("send Group0 Active");
        Collider ntrig = new GameObject("Ntrig").AddComponent<BoxCollider>();
        ntrig.tag = "Ntrig";
        foreach (NotaSelect root in wheel.Where(n => n.No))
            foreach (NotaSelect type in wheel.Where(n => !n.No))
            {
                root.gameObject.SendMessage("OnTriggerEnter", ntrig);
                type.gameObject.SendMessage("OnTriggerEnter", ntrig);
                // The chord is added to group 1, picked at 206. GroupSil empties the group each
                // time, so index 0 is always the chord just built; the assert message names it.
                m.GrAkorEkle();
                Move c = m.GroupChords1[0];
                Assert.True(c.ChrID >= 0, c.Nota + c.Acc + c.Ntype);
                Assert.Equal(c.Nota + c.Acc + c.Ntype, Engine.inst.akorlar[c.ChrID].animName);
                m.GroupSil();
            }
        Assert.Equal(12, wheel.Count(n => n.No));
        Assert.Equal(8, wheel.Count(n => !n.No));
    }

    [Fact]
    public void ChordTable_OpenBarreAndRestChartsAgreeWithTheirRows()
    {
        Server();
        Start(2);
        string[] rows = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ChordTable.txt"));
        // Rows from 96 on carry a Sus label, which must match column 1.
        foreach (int n in new[] { 31, 0, 12, 13, 96, 40, 4, 57, 99, 36 })
        {
            NotaDef.inst.AssignNote(n);
            string[] p = rows[n].Split('|');
            // Columns 4 and 5 of each row hold the frets and the fingers in Chart's form.
            Assert.Equal(p[4] + "|" + p[5], Chart());
            Assert.Equal(n >= 96, NotaDef.inst.Sus.gameObject.activeSelf);
            if (n >= 96) Assert.Equal(p[1], NotaDef.inst.Sus.text);
        }

        // The ledger lines follow the lowest note: G#sus2 starts on C's.
        Func<string> ledger = () => string.Join(",", NotaDef.inst.Ciz.Select(c => c.transform.localPosition.z));
        NotaDef.inst.AssignNote(0);
        string c = ledger();
        NotaDef.inst.AssignNote(85);
        Assert.Equal(c, ledger());
    }
}
