/*
 * Plays the startup splash: a DOTween sequence fades the two logos and the text in and out, hides
 * the background, then starts the gesture hints.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;
public class Intro : MonoBehaviour
{
    public SpriteRenderer Logo;
    public SpriteRenderer FZLogo;
    public TextMeshPro FZText;
    public tk2dBaseSprite LogoBG;
    public PGSetAlphaMulti multiAlpha;
    public GameObject Orbit_Mac;
    public GameObject Pinch_Mac;
    public GameObject Orbit_Mobile;
    public GameObject Pinch_Mobile;

    private void Awake()
    {
        // All four hints are turned off first and only the mobile pair is turned back on, so the
        // Mac hints stay hidden.
        Orbit_Mac.SetActive(false);
        Pinch_Mac.SetActive(false);
        Orbit_Mobile.SetActive(false);
        Pinch_Mobile.SetActive(false);

        Orbit_Mobile.SetActive(true);
        Pinch_Mobile.SetActive(true);
    }
    // Use this for initialization
    void Start()
    {
        Animate();
    }
    void Animate()
    {
        // The logo fades in from 0.5 to 1.5 s, LORLANIA from 1.8 to 2.5 s, and all hold until 4.5
        // s. The background fades out by 5.8 s, and the hints start at 6.3 s.
        Sequence seq = DOTween.Sequence();
        seq.AppendInterval(0.5f);

        seq.Append(Logo.DOFade(1, 1));
        seq.AppendInterval(0.3f);
        seq.Append(FZLogo.DOFade(1, 0.7f));
        // Join runs the text fade at the same time as FZLogo's fade rather than after it.
        seq.Join(FZText.DOFade(1, 0.7f));
        seq.AppendInterval(2);
        seq.Append(Logo.DOFade(0, 0.7f));
        seq.Join(FZLogo.DOFade(0, 0.7f));
        seq.Join(FZText.DOFade(0, 0.7f));
        seq.AppendInterval(0.1f);
        seq.Append(LogoBG.DOFade(0, 0.5f));
        seq.AppendCallback(() =>
        {
            Logo.gameObject.SetActive(false);
            FZLogo.gameObject.SetActive(false);
            LogoBG.gameObject.SetActive(false);
        });
        seq.AppendInterval(0.5f);
        seq.AppendCallback(() =>
        {
            multiAlpha.StartAnim();
            // PGTaskManager.TimedMethod is given 6 and the Hide call, so the hints are hidden
            // again later without further input.
            PGTaskManager.inst.TimedMethod(6, () =>
            {
                multiAlpha.Hide();
            });
        });
    }
}
