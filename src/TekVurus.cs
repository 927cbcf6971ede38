/*
 * Ac enables and Kapat disables the five colliders T2 to T6 together.
 */
using UnityEngine;

public class TekVurus : MonoBehaviour {
    public Collider T2;
    public Collider T3;
    public Collider T4;
    public Collider T5;
    public Collider T6;

    public void Ac() {
        T2.enabled = true;
        T3.enabled = true;
        T4.enabled = true;
        T5.enabled = true;
        T6.enabled = true;
    }

    public void Kapat() {
        T2.enabled = false;
        T3.enabled = false;
        T4.enabled = false;
        T5.enabled = false;
        T6.enabled = false;
    }
}
