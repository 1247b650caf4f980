/*
 * After a half-second delay, hides one object, shows another and sets the back button's visibility
 * from hidebackButton. OnClick is a coroutine, so its steps run only if it is started as one.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OnClickHide : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField] public UnityEngine.GameObject Hide;
	[UnityEngine.SerializeField] public UnityEngine.GameObject show;
	[UnityEngine.SerializeField] public UnityEngine.GameObject backButton;
	[UnityEngine.SerializeField] public bool hidebackButton;
	
	public OnClickHide()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual System.Collections.IEnumerator OnClick()
	{
		yield return new UnityEngine.WaitForSeconds(0.5f);
		this.Hide.SetActive(false);
		this.show.SetActive(true);
		if (this.hidebackButton)
		{
			this.backButton.SetActive(false);
		}
		else
		{
			this.backButton.SetActive(true);
		}
	}
}
