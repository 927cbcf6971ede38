/*
 * Resets every sprite in Yon to opaque grey (129,129,129).
 */
using UnityEngine;

public class StYon : MonoBehaviour 
{
	public tk2dBaseSprite[] Yon;
    
    public void Sifirla()
    {
		for(int i = 0 ; i < Yon.Length ; i++)
      	{
		 	Yon[i].color = new Color32(129,129,129,255);
		}
    }
}
