/*
 * Drives one chord block on a timeline. Start sizes the block from NotRes and fills its label, and
 * the label is rebuilt whenever MenuManager raises a note-name change. A tap goes TkBas, then Basi
 * after 0.14 s, then Bas, which hands ChrID to Engine and moves MenuManager's markers to this
 * block; OtCal is the path taken while MenuManager.isPlayable is set. Basi clears Engine.Ahazir,
 * and AhazirEt sets it again 0.8 s later, so taps in that window are ignored. All shared state
 * lives in the MenuManager, Engine and Settings singletons, and Settings.inst.StrArp being 0 or
 * not picks between the SesAta and ArpSesAta branches.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;

public class Move : MonoBehaviour {

	public bool Gr;
	private Vector3 screenPoint;
	private Vector3 offset;
	public Camera Tk;
	public Transform ContParent;
	public TextMeshPro ChrdName;
	public TextContainer Tc;
	public int ChrID;
	public int Uid;
	public GameObject TkAktif;
	public GameObject TkPasif;
	public bool t;
	public string Nota;
	public string Acc;
	public string Ntype;
	public eNoteType NotaDisplay;
	public int NotRes;
	public Transform _Scale;
	public bool Fin;
	public int ListID;
	public bool isSus;

	void Start()
	{
		NotaDisplay = (eNoteType)Settings.inst.NotTip;

		UpdateAkorName ();

		// Depth follows NotRes. For example, NotRes 2 gives a depth of 1.9, puts the label at z
		// 0.8 and makes the text width about 0.45.
		_Scale.localScale = new Vector3(1,.71f,NotRes-.1f);
		ChrdName.transform.localPosition = new Vector3(.86f,0,NotRes/2f-.2f);
		Tc.width = NotRes/4.4f;
	}

	void OnEnable()
	{
		// The handler is taken off first, so a block enabled again holds it once and OnDestroy
		// removes it; a disabled block still follows the note names.
		MenuManager.inst.OnNoteNamesChange -= NoteNamesChange;
		MenuManager.inst.OnNoteNamesChange += NoteNamesChange;
	}

	void OnDestroy()
	{
		MenuManager.inst.OnNoteNamesChange -= NoteNamesChange;
	}

	void NoteNamesChange(eNoteType ntipi)
	{
		NotaDisplay = ntipi;
		UpdateAkorName ();
	}

	public void UpdateAkorName()
	{
		// The label is the chord name for the current display type, followed by Acc and Ntype with
		// no separator.
		ChrdName.text = string.Format ("{0}{1}{2}", MenuManager.inst.GetChordNameByType (Nota, NotaDisplay), Acc, Ntype);
	}
	public void OtCal()
	{
		if(MenuManager.inst.isPlayable){
			if (isSus) {
				MenuManager.inst.sus = true;
			} else {
				MenuManager.inst.sus = false;
			}
			Engine.inst.Miss = false;
			Aktif();
			MenuManager.inst.TlChordCal (Uid);
			MenuManager.inst.TmpM = this;
			// The index returned by FindNext is used directly into akorlar, so it must be in
			// range.
			int a = MenuManager.inst.FindNext (this);
			Engine.inst.TrP = Engine.inst.akorlar [a].Tsayi;
			if (Settings.inst.StrArp == 0) {
				if (MenuManager.inst.StrTyp == 0) {
					MenuManager.inst.StArPar.localPosition = new Vector3 (MenuManager.inst.TmpM.transform.localPosition.x, MenuManager.inst.TmpM.transform.localPosition.y, MenuManager.inst.TmpM.transform.localPosition.z);
				}
				Engine.inst.SesAta (ChrID);
			} else {
				Engine.inst.StrumAPar.localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
				Engine.inst.ArpSesAta (ChrID);
			}
			// This reset runs only when this block has Fin set and looping is off.
			if (Fin && !MenuManager.inst.isLoop) {
				MenuManager.inst.ff = true;
				if (Settings.inst.StrArp == 0) {
					MenuManager.inst.Se.StrSec [0].Ata ();
					MenuManager.inst.Tl.esas = 1f;
					Engine.inst.SagCross = 0.7f;
					MenuManager.inst.isAuto = false;
				} else {
					MenuManager.inst.Ae.ArpSec [4].Ata ();
				}
			}
			// Deg flips on every call made while playable.
			Engine.inst.Deg = !Engine.inst.Deg;
		}
	}
	public void TkBas()
	{
		MenuManager.inst.Se.isEdit = false;
		MenuManager.inst.Ae.isEdit = false;
		// The edit flags are cleared even when Gr stops the tap.
		if (Gr) {
			return;
		}
		if (Engine.inst.Ahazir) {
			Invoke ("Basi", 0.14f);
		}
	}

	public void StrArp()
	{
		if (!MenuManager.inst.isPlayable && !MenuManager.inst.Scroll.isSwipeScrollingInProgress && Engine.inst.Ahazir) {
			MenuManager.inst.Tl.Hiz.Value = 1;
			// Hiz is forced to 1, so SagSpd becomes 0.12 + 1/(2·Hr). For example, Hr 5 gives 0.22.
			Engine.inst.SagSpd = 0.12f + (MenuManager.inst.Tl.Hiz.Value / (MenuManager.inst.Tl.Hr * 2));
			Bas (true);
			Engine.inst.Miss = false;
			Engine.inst.StrumAPar.localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
			MenuManager.inst.Tl.Caldir = true;
		}
	}
	public void Basi()
	{
		if (!MenuManager.inst.isPlayable && !MenuManager.inst.Scroll.isSwipeScrollingInProgress) {
			Engine.inst.Cal();
			if (MenuManager.inst.MenuAcik) {
				// t flips on each tap while the menu is open. When true, NotSil sits over the
				// block's middle; otherwise it is moved down to y -10.
				t = !t;
				if (t) {
					MenuManager.inst.NotSil.localPosition = new Vector3 (transform.localPosition.x + NotRes / 2.0f, transform.localPosition.y + .7f, -1);
				} else {
					MenuManager.inst.NotSil.localPosition = new Vector3(transform.localPosition.x + 4, -10f, -1f);
				}
				// When t is set and NotRes is 2, Insert ends at this block's x with y -10.
				// Otherwise it goes NotRes-0.19 past the block at y 1.2103.
				if (t && NotRes == 2) {
					MenuManager.inst.Insert.transform.localPosition = new Vector3 (transform.localPosition.x + NotRes-0.19f, MenuManager.inst.Insert.transform.localPosition.y, MenuManager.inst.Insert.transform.localPosition.z);
					MenuManager.inst.Insert.transform.localPosition = new Vector3 (transform.localPosition.x, -10f, MenuManager.inst.Insert.transform.localPosition.z);
				} else {
					MenuManager.inst.Insert.transform.localPosition = new Vector3 (transform.localPosition.x + NotRes-0.19f, 1.2103f, MenuManager.inst.Insert.transform.localPosition.z);
				}
			}
			Bas(true);
			Engine.inst.Miss = false;
			MenuManager.inst.sus = isSus;
			Engine.inst.StrumAPar.PGResetEulerAngles();
			MenuManager.inst.Tl.Caldir = true;
			Engine.inst.Ahazir = false;
			// Cancelling first means a repeated tap restarts the 0.8 s delay instead of stacking a
			// second call.
			CancelInvoke ("AhazirEt");
			Invoke ("AhazirEt", .8f);
		}
	}
	public void AhazirEt()
	{
		Engine.inst.Ahazir = true;
	}
	public void Bas(bool hr = false)
	{
		if (Settings.inst.StrArp == 0) {
			MenuManager.inst.Se.StrSec [0].Ata ();
		}
		if (MenuManager.inst.isPlayable) {
			Engine.inst.Deg = false;
			Engine.inst.Mut = false;
		}
		// isAuto stays false only until aut runs 0.1 s later, and each call to Bas schedules its
		// own aut.
		MenuManager.inst.isAuto = false;
		if (MenuManager.inst.SesVer) {
			Engine.inst.SesVer = true;
			Aktif();
			MenuManager.inst.TlChordCal (Uid);
			MenuManager.inst.TmpM = this;
			if (Settings.inst.StrArp == 0) {
				Engine.inst.Deg = !Engine.inst.Deg;
				Engine.inst.SesAta (ChrID);
				MenuManager.inst.StArPar.localPosition = MenuManager.inst.TmpM.transform.localPosition;
				MenuManager.inst.Tl.transform.localPosition = new Vector3 (transform.localPosition.x-0.6f, transform.localPosition.y, transform.localPosition.z);
			} else {
				// The playhead reference sits 0.25 to the left in this branch, against 0.6 in the
				// other.
				MenuManager.inst.Tl.esas = 8;
				MenuManager.inst.Ae.ArpSec [4].Ata ();
				Engine.inst.ArpSesAta (ChrID);
				Engine.inst.ArpPtrans ();
				if (hr) {
					MenuManager.inst.StArPar.localPosition = MenuManager.inst.TmpM.transform.localPosition;
				}
				MenuManager.inst.Tl.transform.localPosition = new Vector3 (transform.localPosition.x-0.25f, transform.localPosition.y, transform.localPosition.z);
			}
			if (MenuManager.inst.MenuAcik && hr) {
				MenuManager.inst.Tl.Caldir = true;
			}
		}
		Invoke ("aut", .1f);
	}
	public void aut()
	{
		MenuManager.inst.isAuto = true;
	}
	public void Aktif() {
		// A Fin block sets Final after 0.3 s; any other block clears it at once.
		if (!Fin) {
			MenuManager.inst.Final = false;
		} else {
			Invoke ("Fina", 0.3f);
		}

		if (TkAktif != null)
		{
			TkAktif.SetActive(true);
			TkPasif.SetActive(false);
			Engine.inst.Name.text = ChrdName.text;
			MenuManager.inst.Tl.UpdateSp();

			// The chord is sent only while connected and the menu is closed. The second argument
			// is true only when SagSol is -1.
			if (PGFretZealot.inst.isConnected && !MenuManager.inst.MenuAcik)
			{
				Chords c = Engine.inst.akorlar[ChrID];
				PGFretZealot.inst.ShowChord(c.noteChart, MenuManager.inst.SagSol == -1, false);
			}
		}
	}
	public void Fina()
	{
		MenuManager.inst.Final = true;
	}
	public void Pasif()
	{
		// Setting t here means the next menu-open tap in Basi flips it to false.
		t = true;
		if (TkPasif != null)
		{
			TkPasif.SetActive(true);
			TkAktif.SetActive(false);
		}
	}
	/// <summary>
	/// The parameter t hides the field t and only decides Engine.SesVer. Fin is always cleared, and
	/// the block slides to x over 0.4 s.
	/// </summary>
	public void Oturt(float x,bool t)
	{
		Fin = false;
		if (!t) {
			Engine.inst.SesVer = false;
		} else {
			Engine.inst.SesVer = true;
		}
		transform.DOLocalMoveX (x, 0.4f, false);
	}

}
