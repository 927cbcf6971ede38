/*
 * Eases the local x toward the nearest multiple of snapValue while no tk2d swipe scroll is under
 * way.
 */
using UnityEngine;

public class PGScrollSnap : MonoBehaviour 
{
	public tk2dUIScrollableArea scroll;

	public float snapValue = 6f;
	public float snapHiz = 8f;

	Transform tr;

	void Awake()
	{
		tr = transform;
	}

	void LateUpdate()
	{
		if (!scroll.isSwipeScrollingInProgress)
		{
			if (tr.localPosition.x % snapValue != 0)
			{
				// With snapValue 6 and x 13, 13/6 rounds to 2, giving target 12; each frame covers
				// deltaTime*snapHiz of the gap, and y and z reset to 0 and -0.1.
				float snapPos = Mathf.RoundToInt(tr.localPosition.x / snapValue) * snapValue;
				tr.localPosition = new Vector3(Mathf.Lerp(tr.localPosition.x,snapPos,Time.deltaTime * snapHiz),0f,-0.1f);			
			}		
		}
	}
}
