/*
 * Quits the application when OnClick is called; the other methods do nothing.
 */
using UnityEngine;
[System.Serializable]
public class OnClickQuit : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnClick (  ) {
			Application.Quit();
		}
	
	public virtual void Main (  ) {
	}
}
