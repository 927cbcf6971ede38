/*
 * Captures the screen area framed by TLeft and BRight into a PNG under persistentDataPath and
 * hands its path to MenuManager.SocialScoreShare. TakeScreenShot either asks PGFretZealot for disk
 * permission, tagging the request with DiskPermissionSender 1, or captures at once. The permission
 * answer comes back through DiskWritePermission. Capturing hides goClose and goShare, waits 0.5s,
 * and reads pixels in a post-render callback, then plays a flash. Then 1s later it shows the
 * buttons again and shares.
 */
using DG.Tweening;
using UnityEngine;

public class PGDiplomaManager : MonoBehaviour
{
    public tk2dBaseSprite SSFlash;
    public GameObject goClose;
    public GameObject goShare;

    public Camera tkCam;
    public Transform TLeft;
    public Transform BRight;

    public PGTKUITextInput inputText;

    void Start()
    {
        // The event fires for every permission answer, including requests made elsewhere; the
        // sender check below filters them.
        PGFretZealot.inst.DiskWritePermission += DiskWritePermission;
    }

    private void DiskWritePermission(bool allowed)
    {
        // Only a granted request tagged 1 starts a capture; a denial does nothing further.
        if (PGFretZealot.inst.DiskPermissionSender == 1 && allowed)
        {
            PGTaskManager.inst.TimedMethod(0.5f, () =>
            {
                INT_TakeScreenShot();
            });
        }
    }

    public void EditName_OnClick()
    {
        inputText.SetFocus(true);
    }

    public void AnimSSFlash()
    {
        SSFlash.gameObject.SetActive(true);
        // Fades from the current color to transparent white over 0.8s. It then hides the sprite
        // and restores full alpha so the next flash starts opaque.
        DOTween.To(() => SSFlash.color, x => SSFlash.color = x, new Color(1f, 1f, 1f, 0), 0.8f).OnComplete(() =>
        {
            SSFlash.gameObject.SetActive(false);
            SSFlash.color = new Color(1f, 1f, 1f, 1f);
        });
    }

    public void ShowNonScreenShotGOs()
    {
        goClose.SetActive(true);
        goShare.SetActive(true);
    }

    public void HideNonScreenShotGOs()
    {
        goClose.SetActive(false);
        goShare.SetActive(false);
    }

    public void TakeScreenShot()
    {
        if (PGFretZealot.inst.isDiskPermissionReq())
        {
            PGFretZealot.inst.DiskPermissionSender = 1;
            PGFretZealot.inst.ReqDiskPermission();
        }
        else
        {
            INT_TakeScreenShot();
        }
    }

    private void INT_TakeScreenShot()
    {
        // The buttons are hidden first so they are left out of the image; the 0.5s wait lets
        // frames render without them.
        HideNonScreenShotGOs();

        PGTaskManager.inst.TimedMethod(0.5f, () =>
        {
            // ReadPixels reads the current render target, so the read is deferred until after
            // rendering through PostRenderMethod.
            PGPostRenderCaller.inst.PostRenderMethod(() =>
            {
                _takeScreenShot();
                AnimSSFlash();
            });
        });
    }

    private void _takeScreenShot()
    {
        MenuManager.inst.CameraFx.Play();

        var p1 = tkCam.WorldToScreenPoint(TLeft.position);
        var p2 = tkCam.WorldToScreenPoint(BRight.position);

        // The rectangle spans TLeft to BRight in screen pixels from its bottom-left corner, as
        // screen y grows upwards; e.g. corners at (100,900) and (700,300) give a 600x600 area
        // from (100,300).
        var x = Mathf.CeilToInt(p1.x);
        var y = Mathf.CeilToInt(p2.y);
        var w = Mathf.CeilToInt(Mathf.Abs(p2.x - p1.x));
        var h = Mathf.CeilToInt(Mathf.Abs(p1.y - p2.y));

        // RGB24 with no mipmaps: the saved PNG carries no alpha channel.
        Texture2D t2d = new Texture2D(w, h, TextureFormat.RGB24, false);
        t2d.ReadPixels(new Rect(x, y, w, h), 0, 0);
        t2d.Apply();

        //File operations ==

        byte[] bytes = t2d.EncodeToPNG();
        // The encoded bytes hold the image, so the texture is destroyed right after encoding.
        Destroy(t2d);

        // A fixed name, so each capture overwrites the previous file.
        string filename = "BGChords3D_Cert.png";

        string path = System.IO.Path.Combine(Application.persistentDataPath, filename);

        System.IO.File.WriteAllBytes(path, bytes);

        // The buttons return only after the file is written and 1s has passed, then the share
        // receives the saved path.
        PGTaskManager.inst.TimedMethod(1f, () =>
        {
            ShowNonScreenShotGOs();
            _D.Log("share image path is :" + path);
            MenuManager.inst.SocialScoreShare("I've successfully completed all the quizzes in Basic Guitar Chords 3D!", path, false);
        });
    }
}
