/*
 * Shows a note or chord label on a TextMeshPro and, when a collider tagged "Ntrig" enters its
 * trigger, copies its note into MenuManager's selection fields. The label is built with
 * MenuManager.GetChordNameByType in the current display type, taken first from
 * Settings.inst.NotTip and then from MenuManager's OnNoteNamesChange event. Regist gates both the
 * subscription and every label update.
 */
using UnityEngine;

public class NotaSelect : MonoBehaviour
{

	public TMPro.TextMeshPro NotName;
    public string Nname;
	public string NAcc;
    public int Id;
	/// <summary>
	/// Picks which MenuManager fields a trigger writes: true sets SecNote and SecNoteAcc, false
	/// sets only SecNote1.
	/// </summary>
	public bool No;
    /// <summary>
    /// When false the object never subscribes and never rewrites its label, so the text stays as
    /// authored.
    /// </summary>
    public bool Regist = true;

    public string Nname_Alt;
    public string NAcc_Alt;

    public eNoteType NotaDisplay;

    void Start()
    {
        NotaDisplay = (eNoteType)Settings.inst.NotTip;
        UpdateAkorName();
    }

    void OnEnable()
    {
        if (Regist)
        {
            // Taken off first, so enabling again never adds a second handler.
            MenuManager.inst.OnNoteNamesChange -= NoteNamesChange;
            MenuManager.inst.OnNoteNamesChange += NoteNamesChange;
        }
    }

    void OnDestroy()
    {
        if (Regist)
        {
            MenuManager.inst.OnNoteNamesChange -= NoteNamesChange;
        }
    }

    void NoteNamesChange(eNoteType ntipi)
    {
        if (Regist)
        {
            NotaDisplay = ntipi;
            UpdateAkorName();
        }
    }

    void UpdateAkorName()
    {
        if (Regist)
        {
            // The accidental is drawn three sizes larger; e.g. a name "C" with NAcc "#" gives
            // "C<size=+3>#</size>".
            NotName.text = string.Format("{0}<size=+3>{1}</size>", MenuManager.inst.GetChordNameByType(Nname, NotaDisplay), NAcc);
            if (!string.IsNullOrEmpty(Nname_Alt))
            {
                // The alternate name is appended after a slash, e.g. "C<size=+3>#</size>/
                // D<size=+3>b</size>".
                NotName.text = string.Format("{0}/ {1}<size=+3>{2}</size>", NotName.text, MenuManager.inst.GetChordNameByType(Nname_Alt, NotaDisplay), NAcc_Alt);
            }
        }
    }

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Ntrig")
		{

			if(No)
			{
				MenuManager.inst.SecNote = Nname;
				MenuManager.inst.SecNoteAcc = NAcc;
			}
			else
			{
				MenuManager.inst.SecNote1 = Nname;
			}

			// Lighter grey while the trigger is inside; OnTriggerExit sets it back to a darker
			// grey.
			NotName.color = new Color32(180, 180, 180, 255);

		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Ntrig")
		{
			NotName.color = new Color32(120, 120, 120, 255);
		}
	}
}
