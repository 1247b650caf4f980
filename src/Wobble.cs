using UnityEngine;

public class Wobble : MonoBehaviour {
	
	public float amount = 10; // how much to wobble
	public float speed = 1; // how fast it goes.


	private Vector3 lastPos, rotation = Vector3.zero;
	private float dist;

	// Use this for initialization
	void Start () {
		lastPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		dist += (transform.position - lastPos).magnitude;
		lastPos = transform.position;
		
		// Tilt swings between -amount and +amount degrees. With speed 1, one full cycle takes
		// about 6.28 units of travel.
		rotation.x = Mathf.Sin (dist * speed) * amount;
		
		transform.localEulerAngles = rotation;
		
		
		
	}
	
}
