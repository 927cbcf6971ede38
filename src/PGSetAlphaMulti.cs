/*
 * Fades a group of PGSetAlpha components together; StartAnim fades them in, then hands the
 * fade-out to PGTaskManager.TimedMethod with duration 3.
 */
using UnityEngine;
using System.Collections.Generic;

public class PGSetAlphaMulti : MonoBehaviour 
{
	public bool StartOnAwake;
	public List<PGSetAlpha> AlphaList = new List<PGSetAlpha>();
	float duration = 3;

	public void SetAlpha(bool fwd)
	{
		AlphaList.PGEach(c=>
			{
				c.SetAlpha(fwd);
			});			
	}

	public void StartAnim()
	{
		SetAlpha(true);
		PGTaskManager.inst.TimedMethod(duration,()=>
			{
				SetAlpha(false);
			});
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
