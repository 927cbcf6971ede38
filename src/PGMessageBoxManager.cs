/*
 * Gives the scene one entry point for messages. Awake puts the instance in the static inst, which
 * the message box and other scripts call. ShowMessage sets up the one shared box, activates it and
 * plays its intro. The manager also owns the dimming backdrop: it fades in from alpha 0 to 0.75
 * over 0.5 s, and it fades out to 0 over 0.5 s after a 0.25 s delay, then turns off.
 */
using UnityEngine;
using DG.Tweening;

public class PGMessageBoxManager : MonoBehaviour {

    public PGMessageBox msgbox;
    public AnimationCurve WindowAnimIntroCurve;
    public tk2dBaseSprite Overlay;
    public static PGMessageBoxManager inst = null;

    void Awake() {
        inst = this;
    }

    /// <summary>
    /// Callers then find null rather than a destroyed manager.
    /// </summary>
    void OnDestroy() {
        inst = null;
    }

    public void ShowMessage(string Title, string Body, bool ShowOK = true, bool ShowCancel = false, bool ShowClose = true, string OKCaption = "OK", string CancelCaption = "Cancel", System.Action OKAction = null, System.Action CancelAction = null) {

        msgbox.Setup(Title, Body, ShowOK, ShowCancel, ShowClose, OKCaption, CancelCaption, OKAction, CancelAction);

        msgbox.gameObject.SetActive(true);
        msgbox.Intro(WindowAnimIntroCurve);
    }

    /// <summary>
    /// Kept so that Overlay_Intro can stop a fade-out that is still running.
    /// </summary>
    private Tween overlayOutro;

    public void Overlay_Intro() {
        // A backdrop still fading out is taken over by this fade-in.
        if (overlayOutro != null)
            overlayOutro.Kill();
        Overlay.gameObject.SetActive(true);
        Overlay.color = Overlay.color.PGColorNewAlpha(0);
        DOTween.ToAlpha(() => Overlay.color, x => Overlay.color = x, 0.75f, 0.5f);
    }

    public void Overlay_Outro() {
        overlayOutro = DOTween.ToAlpha(() => Overlay.color, x => Overlay.color = x, 0f, 0.5f).SetDelay(0.25f).OnComplete(delegate() {
            Overlay.gameObject.SetActive(false);
        });
        
    }

    /// <summary>
    /// Goes through the box's cancel path, so the box closes and then the cancel action runs.
    /// </summary>
    public void Button_Cancel() {
        msgbox.CancelButton_Click();
    }
}
