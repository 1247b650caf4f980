/*
 * Reads the pause status of the assigned MSPFps_JS controller every frame but takes no action on
 * it.
 */
using UnityEngine;

[System.Serializable]
public class PauseJS : MonoBehaviour {
	public MSPFps_JS Msp;
	public PauseJS() {
	}	
	public virtual void  Update () {
		if(Msp.MSPControl.PauseStatus){
		}
	}		
	public virtual void  Main () {
	}
}
