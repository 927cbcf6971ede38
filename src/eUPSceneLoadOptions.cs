/*
 * Scene loading modes: normal or additive, each either plain or async.
 */
using UnityEngine;

public enum eUPSceneLoadOptions
{
	Normal,
	Async,
	Additive,
	AdditiveAsync
}
