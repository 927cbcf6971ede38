/*
 * On Awake, puts this object's particle renderer on the "particle" sorting layer.
 */
using UnityEngine;

public class PGSortedLayer : MonoBehaviour
{
	public int layer;
	/// <summary>
	/// Runs once at startup and needs a ParticleSystem and Renderer on this object.
	/// </summary>
	void Awake () 
	=>	GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "particle";
}
