/*
 * Moves this object left by 1035 units per saved mission number.
 */
using UnityEngine;
[System.Serializable]
public class PositionMe : MonoBehaviour {
	public  int position;
	public  int NewPos;
	
	public virtual void Start () {
		position = PlayerPrefs.GetInt("Mission");
		// Mission 3 gives x = -3105; mission 23 or higher is set to -23805.
		position*=-1035;
		Vector3 localPos = gameObject.transform.localPosition;
		localPos.x = position;
		gameObject.transform.localPosition = localPos;
		if(-position >= 23805)
		{
			localPos = gameObject.transform.localPosition;
			localPos.x = -23805;
			gameObject.transform.localPosition = localPos;
		}
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
