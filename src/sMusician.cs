/*
 * A musician's name and description, two link strings, and an isLoaded flag.
 */
using UnityEngine;

public struct sMusician 
{
	public bool isLoaded;
	
	public string MusicianName;
	public string Description;
	
	public string YT_Link;
	public string PhotoLink;
}
