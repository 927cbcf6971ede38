/*
 * Component with empty Start and Update methods and no behaviour of its own.
 */
using UnityEngine;	

public class Sinavci : MonoBehaviour 
{
	void Start()
    {
    }
    void Update ()
    {
    }
}
