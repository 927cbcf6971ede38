/*
 * Eases the camera target CamTar toward the hand marker ElDum with DOTween; pressing H or calling
 * Follow starts a delayed follow.
 */
using UnityEngine;
using DG.Tweening;

public class CamEngine : MonoBehaviour {
    
    public static CamEngine inst = null;
    public Camera TkCam;
    public Transform Cam3Dum;
    public Transform ElDum;
    public Transform CamTar;
    public float Sinav;
    public Vector3 Onceki;
	public float Dist;

	void Awake () {

        inst = this;
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.H)) {

            Follow();
        }

    }

    public void Follow() {

        // Follow1 is invoked by name after 0.21 s, so renaming it breaks this call.
        Invoke("Follow1", 0.21f);
    }

    public void Follow1() {

        Dist = Vector3.Distance(Onceki, ElDum.position);
        // Moves only when ElDum is more than 0.45 from where it was last followed, and then lifts
        // the goal by Sinav on y.
        if (Dist > 0.45f) {

            CamTar.DOMove(new Vector3(ElDum.position.x, ElDum.position.y + Sinav, ElDum.position.z), 1f);
            Onceki = ElDum.position;
        }
    }

	public void Follow2() {
		
		// Unlike Follow1, this measures from CamTar's current position and adds no Sinav offset.
		Dist = Vector3.Distance(CamTar.position, ElDum.position);
		if (Dist > 0.45f) {
			
			CamTar.DOMove(new Vector3(ElDum.position.x, ElDum.position.y, ElDum.position.z), 1f);
			Onceki = ElDum.position;
		}
	}
}
