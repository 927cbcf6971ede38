/*
 * Places one note marker at a vertical slot and sets its accidental glyph and offsets.
 */
using UnityEngine;
using TMPro;
public class Score : MonoBehaviour 
{
	public TextMeshPro Ac;

	public void Assign(int Port,int Acc,bool Pos = false ,bool Acpos = false)
	{
		if(!Pos)
		{
			// Each Port step adds 0.091 to y, starting from -1; for example, Port 10 gives -0.09.
			// Pos moves x to -0.32.
			gameObject.transform.localPosition = new Vector3(0,-1 + (Port * (0.091f)),0);
		}
		else 
		{
			gameObject.transform.localPosition = new Vector3(-0.32f,-1 + (Port * (0.091f)),0);
		}
		if(!Acpos)
		{
			Ac.transform.localPosition = new Vector3(-0.193f,0,0);
		}
		else
		{
			Ac.transform.localPosition = new Vector3(-0.4f,0,0);
		}
		// Acc 0 clears the glyph and 1–4 pick one; any other value keeps the previous text.
		switch(Acc)
		{
			case 0: 
			Ac.text = string.Empty;			
			break;
			case 1:
			Ac.text = "{";
			break;
			case 2: 
			Ac.text = "}";			
			break;
			case 3: 
			Ac.text = "_";			
			break;
			case 4: 
			Ac.text = "`";			
			break;
			default:break;
		}
	}


	public void Hide()
	{
		// Hides the marker by moving it to z 9.7 rather than deactivating it.
		gameObject.transform.localPosition = new Vector3(0,0,9.7f);
	}
}
