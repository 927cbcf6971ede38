/*
 * A collider tagged "NExt" entering the trigger selects extension Ext.
 */
using UnityEngine;

public class PGChordDBExtSelect : MonoBehaviour
{
    public string Ext;

    void OnTriggerEnter(Collider other)
    { 
        if (other.CompareTag("NExt"))
        {
            PGChordDB.inst.SetExt(Ext);
        }
    }


}
