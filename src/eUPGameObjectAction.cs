/*
 * Actions on a game object: disable, enable, destroy, or send a message directly or upwards.
 */
using UnityEngine;

public enum eUPGameObjectAction
{
	DisableObject,
	EnableObject,
	DestroyObject,
	SendMessage,
	SendMessageUpwards
}
