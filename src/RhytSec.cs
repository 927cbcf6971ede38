/*
 * Declares a component with one private method, SecResol, whose body is empty.
 */
using UnityEngine;

public class RhytSec : MonoBehaviour
{
	private void SecResol(float y)
	{	
	}
}
