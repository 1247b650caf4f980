/*
 * Turns the object every frame to face the lookatTarget object's transform.
 */
using UnityEngine;

[System.Serializable]
public class LookatTarget : MonoBehaviour
{
	public GameObject lookatTarget;
	
	public virtual void Update()
	{
		transform.LookAt(lookatTarget.transform);
	}
	
	public virtual void Main()
	{
	}
}
