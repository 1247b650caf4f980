using UnityEngine;

[System.Serializable]
public class PauseJS : MonoBehaviour {
	public MSPFps_JS Msp;
	public PauseJS() {
	}	
	public virtual void  Update () {
		var r = true;
		if(Msp.MSPControl.PauseStatus == r){
		}
	}		
	public virtual void  Main () {
	}
}
