/*
 * Edition tags in which All (0) is the wildcard that UniPlatformVariables.GetValue matches against
 * any edition. The values are not contiguous, and AmazonAppStore (15) sits out of numeric order.
 */
using UnityEngine;

public enum eUniEdition
{
	All = 0,

	Paid = 5,
	Free = 6,

	Tablet = 7,
	TabletFree = 8,

	Phone = 9,
	PhoneFree = 10,

	Demo = 20,
	Trial = 21,
	Store = 22,
	Steam = 23,
	
	AmazonAppStore = 15,

	Facebook = 30,
	Kongregate = 31,
	ChromeWebStore = 32,
	MiniClip = 33,
	Wooglie = 34,

	CustomPhone = 50,
	CustomTablet = 51,
	CustomStandAlone = 52,
	CustomStore = 53,
	CustomWeb = 54,

	Custom1 = 95,
	Custom2 = 96,
	Custom3 = 97,
	Custom4 = 98,
	Custom5 = 99
}
