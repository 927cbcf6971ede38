/*
 * Fades Comp with DOTween to MaxAlpha when forward, or to 0 otherwise, over time seconds,
 * optionally from Awake.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;

public class PGSetAlpha : MonoBehaviour 
{
	public eCompType compType;
	public bool StartOnAwake;
	public MonoBehaviour Comp;
	public float time = 1;
	public float MaxAlpha = 1;

	void Awake()
	{
		if (StartOnAwake)
			SetAlpha();
	}

	public void SetAlpha(bool forward = true)
	{
		float alpha = forward ? MaxAlpha : 0;
		// compType must match Comp's real type, since the as cast yields null otherwise.
		switch (compType)
		{
			case eCompType.TK2D:
			(Comp as tk2dBaseSprite).DOFade(alpha,time);
			break;
			case eCompType.TMPRO:
			(Comp as TextMeshPro).DOFade(alpha,time);
			break;

		}
	}

}
