/*
 * Serializable record of an animation name, an integer Tsayi and six audio clips.
 */
using System;
using UnityEngine;

[Serializable]
public struct Mute 
{
	public string animName;
	public int Tsayi;
	public AudioClip Ses1;
	public AudioClip Ses2;
	public AudioClip Ses3;
	public AudioClip Ses4;
	public AudioClip Ses5;
	public AudioClip Ses6;
}
