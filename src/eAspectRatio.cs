/*
 * Aspect ratios as width-by-height pairs, with each swapped pair on consecutive values; 0 means
 * unknown.
 */
using UnityEngine;

public enum eAspectRatio 
{
	aspect_Unknown = 0,
	
	aspect_3x2 = 1,
	aspect_2x3 = 2,
	
	aspect_4x3 = 3,
	aspect_3x4 = 4,
	
	aspect_5x4 = 5,
	aspect_4x5 = 6,
	
	aspect_5x3 = 7,
	aspect_3x5 = 8,
	
	aspect_16x9 = 9,
	aspect_9x16 = 10,
	
	aspect_16x10 = 11,
	aspect_10x16 = 12
}
