/*
 * Resets time to normal speed on Start and holds a static index.
 */
using UnityEngine;
[System.Serializable]
public class PlayerIndex : MonoBehaviour {
	[System.NonSerialized]
	public static int index;
	
	public virtual void Start () {
		Time.timeScale=1;
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
