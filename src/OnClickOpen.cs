/*
 * On click, opens a fixed store web page through the platform's OpenURL, with no other state or
 * checks.
 */
using System;
using UnityEngine;

[Serializable]
public class OnClickOpen : UnityEngine.MonoBehaviour
{
	public OnClickOpen()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=TorsaRex-3D");
	}
}
