/*
 * When a collider enters, sends ShowNow to its object, which Tutorial's ShowNow method answers.
 */
using System;
using UnityEngine;

[Serializable]
public class Trigger : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		other.collider.SendMessage("ShowNow");
	}
	
	public virtual void Main()
	{
	}
}
