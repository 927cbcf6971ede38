/*
 * Drag handle that chooses an insertion point on a chord timeline. Trigger contacts write the
 * overlapped chord's Uid to MenuManager.inst.InsID, or -5 at the end marker. Dragging follows the
 * mouse on world x only. Release snaps the handle 0.19 left of the recorded chord, or past the
 * last timeline chord when InsID is -5.
 */
using UnityEngine;
public class InsertBut : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public Camera Tk;
    public Transform ContParent;
    public float firstXPos;
    public Vector3 curScreenPoint;
    public Vector3 curPosition;

    public float iPxArt;
    public float Sir;
    public float Notrs;



    private void Awake()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Cal")
        {

            Move trig = other.GetComponentInParent<Move>();
            MenuManager.inst.InsID = trig.Uid;
            // Sir is the position OnMouseUp snaps to; if several chords are entered before
            // release, the last one wins.
            Sir = trig.transform.localPosition.x;
            Notrs = trig.NotRes;
        }
        else if (other.tag == "End")
        {
            MenuManager.inst.InsID = -5;
        }
    }
    void OnMouseDown()
    {
        MenuManager.inst.NotSil.localPosition = new Vector3(0f, -10f, 0f);   //Notun silme butonu ekranda çıkmasın
        MenuManager.inst.StArPar.localPosition = new Vector3(-1.76f, 0.3f, 15f);
    }
    void OnMouseDrag()
    {
        curScreenPoint = new Vector3(
          Input.mousePosition.x, Input.mousePosition.y, screenPoint.z
        );
        curPosition = Tk.ScreenToWorldPoint(curScreenPoint);
        transform.position = new Vector3(curPosition.x, transform.position.y, transform.position.z);
    }
    void OnMouseUp()//Bu sefer sadece x ekseninde hareket edebilsin
    {
        if (MenuManager.inst.InsID == -5)
        {
            // The last chord's x plus its NotRes minus 0.19, e.g. x 4 and NotRes 2 give 5.81;
            // TimelineChrds needs at least one entry here.
            transform.localPosition = new Vector3(MenuManager.inst.TimelineChrds[MenuManager.inst.TimelineChrds.Count - 1].transform.localPosition.x + MenuManager.inst.TimelineChrds[MenuManager.inst.TimelineChrds.Count - 1].NotRes - 0.19f, transform.localPosition.y, transform.localPosition.z);
            return;
        }




        curScreenPoint = new Vector3(
           Input.mousePosition.x, Input.mousePosition.y, screenPoint.z
       );
        curPosition = ContParent.localPosition * -1 + Tk.ScreenToWorldPoint(curScreenPoint);
        transform.localPosition = new Vector3(Sir - 0.19f, transform.localPosition.y, transform.localPosition.z);
    }
    public void Gonder()
    {
        // Rounds x to the nearest multiple of 2, e.g. 3.2 becomes 4, then adds 0.29 and the
        // parent's x.
        transform.position = new Vector3(Mathf.Round(curPosition.x / 2) * 2 + (0.29f) + ContParent.localPosition.x, transform.position.y, transform.position.z);
    }

}
