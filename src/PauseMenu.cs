/*
 * Pauses the game when the Android back key is released and draws a pause screen with resume, menu
 * and quit buttons. Update raises showPause, and while it is set OnGUI holds time at zero and
 * disables the FPS script, objective manager, radar and crosshair on every GUI pass. Resume turns
 * these back on and clears both flags. Start must have found the ObjectiveManager object first,
 * because both the pause and resume paths use objectiveManager.
 */
using UnityEngine;
[System.Serializable]
public class PauseMenu : MonoBehaviour {
	public  float native_width = 1280;
	
	public  float native_height = 800;
	
	public  bool showPause;
	
	public  Texture2D Pausebackground;
	
	public  bool show;
	
	public  Rect br1 = new Rect(0, 31, 1280, 776);
	
	public  CurrentObjective objectiveManager;
	
	public  GUIStyle ResumeStyle;
	
	public  Rect ResumeR = new Rect(0, 0, 0, 0);
	
	public  GUIStyle QuitStyle;
	
	public  Rect QuitR = new Rect(0, 0, 0, 0);
	
	public  GUIStyle MenuStyle;
	
	public  Rect MenuR = new Rect(0, 0, 0, 0);
	
	public virtual void Start () {
		objectiveManager = GameObject.Find("ObjectiveManager").GetComponent("CurrentObjective") as CurrentObjective;
	}
	
	public virtual void Update () {
		if(Application.platform == RuntimePlatform.Android){
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				// Any component on this object with a Click method receives this message.
				gameObject.SendMessage("Click");
				showPause = true;
				Time.timeScale = 0;
				GetComponent<MSPFps_JS>().enabled=false;
				objectiveManager.enabled = false;
				Camera.main.GetComponent<Radar>().enabled=false;
				Camera.main.GetComponent<Crosshair>().enabled=false;
			}
		}
	}
	
	public virtual void OnGUI () {
		// These are screen-to-layout ratios: a 1920x1200 screen gives 1.5 for both, so every Rect
		// below is drawn 1.5 times larger.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height; 
		
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		
		if (showPause)
		{	
			// This is applied on every GUI pass while paused, not only once when Update opens the
			// pause.
			Time.timeScale = 0;
			GetComponent<MSPFps_JS>().enabled=false;
			objectiveManager.enabled=false;
			Camera.main.GetComponent<Radar>().enabled=false;
			Camera.main.GetComponent<Crosshair>().enabled=false;	
			
			GUI.DrawTexture (br1, Pausebackground, ScaleMode.ScaleToFit, true, 0);
			if (GUI.Button (ResumeR,"",ResumeStyle))
			{
				gameObject.SendMessage("Click");
				GetComponent<MSPFps_JS>().enabled=true;
				objectiveManager.enabled=true;
				Camera.main.GetComponent<Radar>().enabled=true;
				Camera.main.GetComponent<Crosshair>().enabled=true;
				Time.timeScale = 1;
				show = false;
				showPause = false;
			}
			if (GUI.Button (MenuR,"",MenuStyle))
			{
				gameObject.SendMessage("Click");
				// Time scale is reset before loading because it stays in effect across scene
				// loads.
				Time.timeScale = 1;
				Application.LoadLevel("Menu");
			}
			if (GUI.Button (QuitR,"",QuitStyle))
			Application.Quit();
		}
	}
	
	public virtual void Main (  ) {
	}
}
