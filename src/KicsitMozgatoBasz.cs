/*
 * Drifts the object slowly along its local x and z axes and snaps each world coordinate back to
 * its start value once it passes a small bound.
 */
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
	
	public virtual void Update()
	{
		transform.Translate(0.01f * Time.deltaTime, 0, 0.01f * Time.deltaTime);
		// Translate moves in local space, but these checks use world position: x resets past start
		// plus 0.01, and z past start plus 0.007.
		if (!(transform.position.x <= curX + 0.01f))
		{
			Vector3 position = transform.position;
			position.x = curX;
			transform.position = position;
		}
		if (!(transform.position.z <= curZ + 0.007f))
		{
			Vector3 position = transform.position;
			position.z = curZ;
			transform.position = position;
		}
	}
	
	public virtual void Main()
	{
	}
}
