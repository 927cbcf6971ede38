/*
 * Mirrors the sprites in Lr horizontally: Sol sets their x scale to -1, and Sag restores scale 1.
 */
using UnityEngine;

public class ElLeftRight : MonoBehaviour {

	public tk2dBaseSprite[] Lr;
	public GameObject SagPim;
	public GameObject SolPim;

	public void Sag () {
        for (int i = 0 ; i < Lr.Length ; i++) {
            Lr[i].scale = Vector3.one ;
        }
    }

    public void Sol () {
        
        for (int i = 0 ; i < Lr.Length ; i++) {
            Lr[i].scale = new Vector3(-1, 1, 1);
        }
    }
}
