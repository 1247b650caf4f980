/*
 * When clicked and enabled, copies this button's mode and objective strings into the static
 * CurrentObjective fields, where other code can read the chosen game mode.
 */
using System;

[Serializable]
public class Objective : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField] public string myMode;
	[UnityEngine.SerializeField] public string myObjective;
	
	public Objective()
	{
		myMode = string.Empty;
		myObjective = string.Empty;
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
		CurrentObjective.GameMode = this.myMode;
		CurrentObjective.Objectives = this.myObjective;
	}
}
