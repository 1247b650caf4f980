/*
 * Destroys its own object at start when the PlayerPrefs string under GunName is Unlocked, the
 * value MissionComplete stores for an unlocked gun.
 */
using UnityEngine;

[System.Serializable]
public class HideOnUnlock : MonoBehaviour {
	public string GunName = "MP5";
	public HideOnUnlock() {
	}
	
	public virtual void  Start () {
		if(PlayerPrefs.GetString(GunName) == "Unlocked")
			Destroy(gameObject);
	}
	
	public virtual void  Update () {
	
	}
	
	public virtual void  Main () {
	}
}
