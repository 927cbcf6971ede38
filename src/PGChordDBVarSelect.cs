/*
 * A collider tagged "NVar" entering the trigger selects the one-based variant Var.
 */
using UnityEngine;

public class PGChordDBVarSelect : MonoBehaviour
{
    public int Var;

    void OnTriggerEnter(Collider other)
    { 
        if (other.CompareTag("NVar"))
        {
            PGChordDB.inst.SetVar(Var);
        }
    }

}
