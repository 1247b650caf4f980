/*
 * Sends Hit with the value 2 to each Player-tagged collider, once each time it enters this
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerDamage : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			other.SendMessage("Hit", 2);
		}
	}
	
	public virtual void Main()
	{
	}
}
