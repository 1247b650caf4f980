using UnityEngine;

[System.Serializable]
public class KicsitMozgatoBasz : MonoBehaviour
{
	public float curX;

	public float curZ;
	
	public virtual void Start()
	{
		curX = transform.position.x;
		curZ = transform.position.z;
	}
	
	/// <summary>
	/// Drifts 0.01 units per second along local X and Z. Past 0.01 in x or 0.007 in z from the
	/// start, it snaps back.
	/// </summary>
	public virtual void Update()
	{
		transform.Translate(0.01f * Time.deltaTime, 0, 0.01f * Time.deltaTime);
		float x;
		Vector3 position;
		float z;
		Vector3 position2;
		if (!(transform.position.x <= curX + 0.01f))
		{
			x = curX;
			position = transform.position;
			position.x = x;
			transform.position = position;
		}
		if (!(transform.position.z <= curZ + 0.007f))
		{
			z = curZ;
			position2 = transform.position;
			position2.z = z;
			transform.position = position2;
		}
	}
	
	public virtual void Main()
	{
	}
}
