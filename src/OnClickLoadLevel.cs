/*
 * When enabled and clicked, loads the scene named by Loading and stores the Level name in the
 * static LevelLoad.levelName for other code to read.
 */
using System;
using UnityEngine;

[Serializable]
public class OnClickLoadLevel : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField] public string Level;
	[UnityEngine.SerializeField] public string Loading;
	
	public OnClickLoadLevel()
	{
		Level = string.Empty;
		Loading = string.Empty;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		if (!this.enabled)
		{
			return;
		}
		UnityEngine.Application.LoadLevel(Loading);
		LevelLoad.levelName = Level;
	}
}
