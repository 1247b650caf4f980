/*
 * When a Player-tagged object enters, adds one to CurrentObjective.Boxes, lowers BoxesStatic by
 * one and destroys this pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerCollect : MonoBehaviour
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
			CurrentObjective.Boxes++;
			CurrentObjective.BoxesStatic--;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
