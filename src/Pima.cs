/*
 * Holds an array of Arpej components assigned in the Inspector; the constructor does nothing.
 */
using UnityEngine;

public class Pima : MonoBehaviour {
	
	public Arpej[] Pim;
	
	public Pima ()
	{
	
	}
}	
