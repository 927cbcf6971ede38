/*
 * Flashes a sprite to the active dot color and fades it to the normal color over 1s; a repeat call
 * kills the running fade first.
 */
using DG.Tweening;
using UnityEngine;

public class PGDot : MonoBehaviour
{
    public tk2dBaseSprite sprite;
    private Tweener ActivateTween;

    public void Activate()
    {
        if (ActivateTween != null)
        {
            ActivateTween.Kill();
        }

        sprite.color = PGTransformContainer.inst.Color_DotActive;
        ActivateTween = sprite.DOColor(PGTransformContainer.inst.Color_DotNormal, 1f);
    }
}
