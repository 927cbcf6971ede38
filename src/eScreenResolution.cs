using UnityEngine;

public enum eScreenResolution
{
	/// <summary>
	/// -1 marks a resolution outside this list, while 0 means it is not yet known.
	/// </summary>
	screen_NonCommon = -1,
	
	screen_Unknown = 0,
	screen_320x480 = 1,		// iPhone 3G, 3GS, iPod 1G, 2G, 3G
	screen_640x960 = 2,		// iPhone 4, 4S, iPod 4G
	screen_640x1136 = 3,	// iPhone 5, iPod 5G
	screen_768x1024 = 4,	// iPad 1G, 2G, 3G, Mini
	screen_1536x2048 = 5,	// iPad 3G Retina
	screen_750x1334 = 6,
	screen_1242x2208 = 7,

	/// <summary>
	/// Values jump between groups, so ranges are not contiguous.
	/// </summary>
	screen_240x320 = 10,
	screen_480x800 = 11,
	screen_540x960 = 12,

	screen_640x480 = 20,	// 4:3
	screen_800x600 = 21,
	screen_1024x768 = 22,
	screen_1280x800 = 23,
	screen_1280x720 = 24,
	screen_1280x1024 = 25,
	screen_1366x768 = 26,
	screen_1440x900 = 27,
	screen_1680x1050 = 28,
	screen_1920x1080 = 29,
	screen_1920x1200 = 30,
	screen_2560x1440 = 31,
	screen_2560x1600 = 32,
	screen_2880x1800 = 33
}
