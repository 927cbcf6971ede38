/*
 * Loads note clips into a bank of twelve audio sources for a chosen preset. Awake publishes the
 * instance through inst, and NotaAta does the assignment.
 */
using UnityEngine;

public class AkorSes : MonoBehaviour {

	public static AkorSes inst = null ;
	public AudioSource[] Sesler;
	public AudioClip[] Nota ;
	
	// Use this for initialization
	void Awake () {
		inst = this ;

	
	}
	
	/// <summary>
	/// Each preset fills the sources in pairs, so sources 0 and 1 share a clip, 2 and 3 share the
	/// next, and so on. Sesler needs at least 12 entries, and Nota needs at least 22 for preset 2,
	/// which reads Nota[21].
	/// </summary>
	public void NotaAta (int a) {

		switch (a) {

		case 1:
			Sesler[0].GetComponent<AudioSource>().clip = Nota[0] ;
			Sesler[1].GetComponent<AudioSource>().clip = Nota[0] ;
			Sesler[2].GetComponent<AudioSource>().clip = Nota[1] ;
			Sesler[3].GetComponent<AudioSource>().clip = Nota[1] ;
			Sesler[4].GetComponent<AudioSource>().clip = Nota[5] ;
			Sesler[5].GetComponent<AudioSource>().clip = Nota[5] ;
			Sesler[6].GetComponent<AudioSource>().clip = Nota[8] ;
			Sesler[7].GetComponent<AudioSource>().clip = Nota[8] ;
			Sesler[8].GetComponent<AudioSource>().clip = Nota[7] ;
			Sesler[9].GetComponent<AudioSource>().clip = Nota[7] ;
			Sesler[10].GetComponent<AudioSource>().clip = Nota[9] ;
			Sesler[11].GetComponent<AudioSource>().clip = Nota[9] ;
			break ;


		case 2 :
			Sesler[0].GetComponent<AudioSource>().clip = Nota[12] ;
			Sesler[1].GetComponent<AudioSource>().clip = Nota[12] ;
			Sesler[2].GetComponent<AudioSource>().clip = Nota[11] ;
			Sesler[3].GetComponent<AudioSource>().clip = Nota[11] ;
			Sesler[4].GetComponent<AudioSource>().clip = Nota[14] ;
			Sesler[5].GetComponent<AudioSource>().clip = Nota[14] ;
			Sesler[6].GetComponent<AudioSource>().clip = Nota[21] ;
			Sesler[7].GetComponent<AudioSource>().clip = Nota[21] ;
			Sesler[8].GetComponent<AudioSource>().clip = Nota[3] ;
			Sesler[9].GetComponent<AudioSource>().clip = Nota[3] ;
			Sesler[10].GetComponent<AudioSource>().clip = Nota[2] ;
			Sesler[11].GetComponent<AudioSource>().clip = Nota[2] ;
			break ;


		// Presets 6 and 8, like any unlisted value, change no clip, so the sources keep whatever
		// they held before.
		case 6 :
			break;

		case 8 :
			break ;

		}


	}


}
