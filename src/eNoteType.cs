/// <summary>
/// Note naming styles: letter names, or one of two solfège variants ending in Si or Ti.
/// </summary>
public enum eNoteType 
{
	CDEFGAB = 0,
	DoReMi_Si,
	DoReMi_Ti
}
