/*
 * Each frame casts a ray from the main camera through the mouse and moves moveThis to the hit
 * point. While the left button is held, it spawns the first createThis prefab and an explosion
 * there.
 */
using UnityEngine;

[System.Serializable]
public class Raycast : MonoBehaviour
{
	public GameObject moveThis;

	public RaycastHit hit;

	public GameObject[] createThis;

	public GameObject explosion;

	public float cooldown;

	public float changeCooldown;

	public int selected;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (!(cooldown <= 0))
		{
			cooldown -= Time.deltaTime;
		}
		if (!(changeCooldown <= 0))
		{
			changeCooldown -= Time.deltaTime;
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit))
		{
			this.moveThis.transform.position = hit.point;
			// GetMouseButton stays true while the button is held, so only the 0.1 second cooldown
			// limits the rate, to about ten spawns a second.
			if (Input.GetMouseButton(0) && !(cooldown > 0))
			{
				Object.Instantiate(createThis[0], this.moveThis.transform.position, this.moveThis.transform.rotation);
				Object.Instantiate(explosion, this.moveThis.transform.position, this.moveThis.transform.rotation);
				cooldown = 0.1f;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
