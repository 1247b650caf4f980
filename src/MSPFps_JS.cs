using UnityEngine;

/// <summary>
/// The player's controller on the object tagged "Player". The menus switch it off and on; zombies
/// hit it with SendMessage("Hit", damage).
/// </summary>
[System.Serializable]
public class MSPFps_JS : MonoBehaviour {
	public float health = 100;
	public MSPControlClass MSPControl = new MSPControlClass();
	
	/// <summary>
	/// Lowers health by the damage and puts up Damage's overlay.
	/// </summary>
	public virtual void  Hit (float damage) {
		health -= damage;
		Damage.show = true;
	}
}

/// <summary>
/// Control settings as a plain serializable class; PauseJS reads PauseStatus.
/// </summary>
[System.Serializable]
public class MSPControlClass {
	public bool PauseStatus;
}
