/*
 * Holds one rhythm pattern on the timeline: eight integer codes in Strm, a display string Vur, its
 * type StrTip and its length Kac. RitAt applies the pattern to the strum or arpeggio panel when
 * the RitDeg trigger fires. serialize and deserialize convert Strm to and from a comma-separated
 * string, and deserialize also builds Vur. SetLength sizes the block visuals from Kac through the
 * Size component.
 */
using UnityEngine;
using PGSdk;
using TMPro;

public class RhytProp : MonoBehaviour 
{
	public Size Uz;
	public MeshRenderer UzR;
	public Collider UzC;	
	public int Kac;

	public int StrTip; // 0 = Str , 1 = Arp
	public int[] Strm;
	public string Vur;
	public TextMeshPro Ad;
 
 	public int RuID = 0; // 0 = Strum or Arp , 1 = Rest and mute, 2 = Change Sixteenth to Eigthteenth
	public RitDeg Rd;

	void Awake()
	{
		// 0 -> U
		// 1 -> U.
		// 2 -> D
		// 3 -> D.
		// 4 -> M
		Strm = new int[8];
	}

	/// <summary>
	/// Kac also becomes Rkac, the snap step Size uses while dragging. The bar's z-scale is the
	/// world x-distance from BuyukParent to Uzatici, and the label sits at its midpoint.
	/// </summary>
	public void SetLength()
	{
		Uz.Rkac = Kac;
		Uz.Uzatici.localPosition = new Vector3(Uz.Uzatici.localPosition.x, Uz.Uzatici.localPosition.y,Kac);
		Uz.GoParent.localScale = new Vector3(1,0.1f,Uz.Uzatici.position.x - Uz.BuyukParent.position.x);
		Uz.RiffName.localPosition = new Vector3(1.2f,0.05f,Uz.GoParent.localScale.z / 2);
	}

	public void RitAt()
	{
		string Info = string.Empty;
		switch(StrTip)
		{
            case 0:
			Settings.inst.StrArp = 0;
			MenuManager.inst.Strum.gameObject.SetActive(true);
			MenuManager.inst.Arpejs.gameObject.SetActive(false);
            AkorParent.inst.StrAkt(0);

            // Copies all eight codes, so StrYon (and ArpYon below) need at least eight entries.
            for(int i = 0 ; i < Strm.Length ; i++)
			{
				MenuManager.inst.StrYon[i].Type = Strm[i];
			}

            Engine.inst.UpdateStrLayers();
			break;
			case 1:
			Settings.inst.StrArp = 1;
			MenuManager.inst.Strum.gameObject.SetActive(false);
			MenuManager.inst.Arpejs.gameObject.SetActive(true);
	        AkorParent.inst.StrAkt(1);

			Engine.inst.StrumAPar.localEulerAngles = new Vector3( 0, 0, 0);
			for(int i = 0 ; i < Strm.Length ; i++)
			{
				MenuManager.inst.ArpYon[i].Parm = Strm[i];
			}
			Engine.inst.SagAnim.GetComponent<Animation>()["StrDef"].layer = 0;
			Engine.inst.UpdateAnLayers();

			Engine.inst.SagAnims("ArpDef");

			break;
		}

        // Vur becomes both the guide text and Pattern, which PlayArp highlights step by step.
        MenuManager.inst.Guide.text = Vur;

		MenuManager.inst.Pattern = Vur;
	}

	public string serialize()
	{
		string gonder = string.Empty;
		
		// For example, Strm {0,2,0,2,4,4,1,3} gives "0,2,0,2,4,4,1,3," with a trailing comma.
		Strm.PGEach( s => 
		    gonder += s + ",");
		    
		return gonder;
	}
	
	public void deserialize(string str,int t)
	{
		// The trailing comma from serialize leaves an empty last token, which is skipped. More
		// than eight non-empty tokens would run past the end of Strm.
		string[] words = str.Split(',');
		int i =0;
		words.PGEach( a => 
		{
		 	if(string.IsNullOrEmpty(a.Trim()))
		 	    return;
		    // Convert.ToInt32 throws FormatException for a non-numeric token.
		    Strm[i] = System.Convert.ToInt32(a);
		    string sembol=  string.Empty;
		
			// t picks the symbol table: 0 for strum codes 0–7, 1 for arpeggio codes 0–4. Other
			// codes or t values store the code but add no symbol.
			if(t == 0)
			{
				switch(Strm[i])
				{
				case 0: sembol = "^";break;
				case 1: sembol = "]";break;
				case 2: sembol = "§";break;
				case 3: sembol = "¦";break;
				case 4: sembol = "+";break;
				case 5: sembol = "-";break;
				case 6: sembol = "~";break;
				case 7: sembol = "¨";break;
				default:break;
				}
			}		
			else if(t == 1)
			{			
				switch(Strm[i])
				{
				case 0: sembol = "¢";break;
				case 1: sembol = "£";break;
				case 2: sembol = "¤";break;
				case 3: sembol = "¥";break;
				case 4: sembol = "-";break;
				default:break;
				}			
			}
		    // Vur is appended to, not reset, so it should be empty before a fresh deserialize.
		    Vur += sembol;
		    i++;
	  });
    }
}
