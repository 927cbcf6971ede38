/*
 * Keeps the last-awoken instance in inst; DortDort plays Bpm44 only while act is false and then
 * sets it, UcDort plays Bpm34 every call, and the P key stops both and clears act.
 */
using UnityEngine;
using DG.Tweening;

public class Metronome : MonoBehaviour
{
    public AudioSource Bpm34;
    public AudioSource Bpm44;
    public bool act;
    public static Metronome inst = null;
    void Awake()
    {
        inst = this;
    }
    public void DortDort()
    {
        if (!act)
        {
            Bpm44.Play();
        }
        act = true;
    }
    public void UcDort()
    {
        Bpm34.Play();
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            Bpm44.Stop();
            Bpm34.Stop();
            act = false;
        }
    }
}
