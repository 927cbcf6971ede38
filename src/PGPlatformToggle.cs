/*
 * On Awake, hides both assigned objects, then shows each one whose platform matches the running
 * one.
 */
using UnityEngine;

public class PGPlatformToggle : MonoBehaviour {

	public RuntimePlatform Platform1;
	public GameObject m_GameObject1;
	public RuntimePlatform Platform2;
	public GameObject m_GameObject2;

	// Use this for initialization    
	void Awake () {
		// Deactivating first leaves neither object active on other platforms; if both platforms
		// match, both end up shown.
		if (m_GameObject1 != null)
			m_GameObject1.SetActive(false);
		if (m_GameObject2 != null)
			m_GameObject2.SetActive(false);
		if (Application.platform == Platform1 && m_GameObject1 != null) {
            m_GameObject1.SetActive(true);
		}		

		if (Application.platform == Platform2 && m_GameObject2 != null) {
            m_GameObject2.SetActive(true);					
		}
	}
}
