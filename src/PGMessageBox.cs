/*
 * Shows one modal message box. Setup fills in the texts and captions, turns the buttons on or off
 * and builds the OK and Cancel callbacks. Intro slides the box up to y 0 on the given curve and
 * asks the manager to fade the backdrop in. Outro slides it down to y -8 with an InBack ease,
 * hides it when the slide ends and fades the backdrop out. Setup is meant to run before Intro, as
 * the manager does it.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class PGMessageBox : MonoBehaviour {

    public TMPro.TextMeshPro tmTitle;
    public TMPro.TextMeshPro tmBody;
    public TMPro.TextMeshPro tmOKButton;
    public TMPro.TextMeshPro tmCancelButton;
    public GameObject goOKButton, goCancelButton, goCloseButton;
    /// <summary>
    /// Built by Setup and run by the click handlers; they stay null until Setup has run.
    /// </summary>
    public Action Action_OKButton = null, Action_CancelButton = null;
    private bool isClosing = false;
    /// <summary>
    /// The last slide-out tween, kept so that Intro can stop it.
    /// </summary>
    private Tween outro;

    public void Setup(string Title, string Body, bool ShowOK, bool ShowCancel, bool ShowClose = true, string OKCaption = "OK", string CancelCaption = "Cancel", Action OKAction = null, Action CancelAction = null) {
        tmTitle.text = Title;
        tmBody.text = Body;
        goOKButton.SetActive(ShowOK);
        goCancelButton.SetActive(ShowCancel);
        goCloseButton.SetActive(ShowClose);
        
        tmOKButton.text  = OKCaption;
        tmCancelButton.text = CancelCaption;

        // Close comes before the caller's action, so the box starts to slide out first and an
        // action that shows another message keeps it. A null action leaves only Close.
        Action_OKButton = delegate() {
            Close();
        };
        Action_OKButton += OKAction;

        Action_CancelButton = delegate() {
            Close();
        };
        Action_CancelButton += CancelAction;

        // OK is centred at x 0 only when it is the single button shown; in every other case,
        // including both buttons hidden, it sits at x -1.146 beside Cancel.
        if (!ShowCancel && ShowOK) {
            goOKButton.transform.PGSetLocalPosX(0f);
        }
        else {
            goOKButton.transform.PGSetLocalPosX(-1.146f);
        }
    }

    public void Intro(AnimationCurve curve) {
        // A box shown again while it slides out stays shown.
        if (outro != null)
            outro.Kill();
        isClosing = false;
        gameObject.SetActive(true);

        transform.DOLocalMoveY(0f, 0.35f).SetEase(curve);
        PGMessageBoxManager.inst.Overlay_Intro();
        isClosing = false;
    }

    public void Outro() {

        // A second Close while the slide-out runs returns here, so only one outro tween and one
        // backdrop fade-out start; Intro clears the flag again.
        if (isClosing)
            return;

        outro = transform.DOLocalMoveY(-8f, 0.35f).SetEase(Ease.InBack).OnComplete(delegate() {
            gameObject.SetActive(false);
        });
        PGMessageBoxManager.inst.Overlay_Outro();
        isClosing = true;
    }

    public void Close() {
        Outro();
    }

    /// <summary>
    /// Runs Close and then the caller's OK action, in the order Setup chained them.
    /// </summary>
    public void OKButton_Click() {

        if (Action_OKButton != null)
            Action_OKButton();
    }

    public void CancelButton_Click() {

        if (Action_CancelButton != null)
            Action_CancelButton();
    }

    /// <summary>
    /// Dropping the delegates releases the caller's closures along with this box.
    /// </summary>
    private void OnDestroy() {
        Action_OKButton = null;
        Action_CancelButton = null;
    }

    public void Open() {

    }
}
