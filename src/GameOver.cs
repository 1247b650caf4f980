/*
 * Runs the game-over and pause overlays with Unity's immediate-mode GUI. GameOverNow freezes time
 * and disables the player controller, objectives and radar. It also adds this round's score to the
 * saved total and sets show, so OnGUI draws the game-over screen with restart and menu buttons.
 * The static showPause flag, set by the Android back key in Update, makes OnGUI draw the pause
 * screen with resume and quit buttons. Every frame, Update disables those three components while
 * show is set and enables them again once neither overlay is up.
 */
using UnityEngine;

[System.Serializable]
public class GameOver : MonoBehaviour {
	public bool show = false;
	public Texture2D background;
	public Texture2D Pausebackground;
	public float native_width = 1280;
	public float native_height = 800;
	public int myNewScore = 0;
	public int waves = 0;
	public ScoreManager scoreManager;
	public CurrentObjective objectiveManager;
	public Rect r1 = new Rect(0, 0, 50, 50);
	public Rect r2 = new Rect(0, 0, 50, 50);
	public Rect br;
	public Rect br1;
	[System.NonSerialized]
	public static bool showPause = false;
	public GUISkin mySkin;
	public GUIStyle PlayStyle;
	public Rect PlayR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public GUIStyle ResumeStyle;
	public Rect ResumeR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public GUIStyle QuitStyle;
	public Rect QuitR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public GUIStyle MenuStyle;
	public Rect MenuR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public int TotalScore;
	public int TotalWaves;
	
	[System.NonSerialized]
	public static bool isOver = false;
	public GameOver() {
		// Field initializers run before this body, so native_width is 1280 here. Both rects become
		// 1280 by 776, starting 31 units down in the 1280x800 GUI space.
		br = new Rect(0, 69 - 38, native_width, 276 + 500);
		br1 = new Rect(0, 69 - 38, native_width, 276 + 500);
	}
	
	static GameOver() {
	}
	
	public virtual void  Start () {
		// isOver is static and would otherwise stay true after the scene reloads from a previous
		// game over.
		isOver = false;
		// Requires scene objects named ScoreManager and ObjectiveManager, because Update uses
		// objectiveManager every frame.
		scoreManager = (ScoreManager) GameObject.Find("ScoreManager").GetComponent("ScoreManager");
		objectiveManager = (CurrentObjective) GameObject.Find("ObjectiveManager").GetComponent("CurrentObjective");
	}
	
	public virtual void  Update () {
		// Copies the static score each frame, so GameOverNow adds the latest value.
		myNewScore = ScoreManager.myScore;
		if(show)
		{
			GetComponent<MSPFps_JS>().enabled = false;
			objectiveManager.enabled = false;
			Camera.main.GetComponent<Radar>().enabled = false;
		}
		if(!show && !showPause)
		{
			GetComponent<MSPFps_JS>().enabled = true;
			objectiveManager.enabled = true;
			Camera.main.GetComponent<Radar>().enabled = true;
		}
		// GetKey is true on every frame the back key is held, so Click is sent again each of those
		// frames.
		if(Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKey(KeyCode.Escape)) 
			{
				gameObject.SendMessage("Click");
				showPause = true;
				Time.timeScale = 0;
				GetComponent<MSPFps_JS>().enabled = false;
				objectiveManager.enabled = false;
				Camera.main.GetComponent<Radar>().enabled = false;
			}
		}
	}
	
	public virtual void  GameOverNow () {
		isOver = true;
		GetComponent<MSPFps_JS>().enabled = false;
		objectiveManager.enabled = false;
		Camera.main.GetComponent<Radar>().enabled = false;
		Time.timeScale = 0;
		// Keeps a running total: a saved 1200 plus myNewScore 300 stores 1500 under Scores, which
		// MenuGUI reads in its Start.
		TotalScore = PlayerPrefs.GetInt("Scores");
		TotalScore += myNewScore;
		PlayerPrefs.SetInt("Scores", TotalScore);
		show = true;
	}
	
	public virtual void  OnGUI () {
		// Lays the GUI out in 1280x800 units. On a 1920x1200 screen rx = ry = 1.5, so every rect
		// scales by 1.5.
		float rx = Screen.width / native_width; float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		if(show)
		{
			
			GUI.DrawTexture(br, background, ScaleMode.ScaleToFit, true,0);
			GUI.Label(r1,myNewScore.ToString(),mySkin.customStyles[1]);
			if(GUI.Button(PlayR,"",PlayStyle)){
				gameObject.SendMessage("Click");
				// timeScale must go back to 1 before reloading, because GameOverNow set it to 0
				// and the global value outlasts the scene load.
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
				
			}
			if(GUI.Button(MenuR,"",MenuStyle)){
				Time.timeScale = 1;
				gameObject.SendMessage("Click");
				Application.LoadLevel("Menu");
			}
			
		}
		
		if(showPause)
		{
			
			GUI.DrawTexture(br1, Pausebackground, ScaleMode.ScaleToFit, true,0);
			if(GUI.Button(ResumeR,"",ResumeStyle)){
				gameObject.SendMessage("Click");
				Time.timeScale = 1;
				// Only the player controller is re-enabled here; Update turns objectives and radar
				// back on once neither overlay is shown.
				GetComponent<MSPFps_JS>().enabled = true;
				showPause = false;
				
			}
			if(GUI.Button(QuitR,"",QuitStyle)){
				gameObject.SendMessage("Click");
				Application.Quit();
			}
			
		}
		
	}
	
	public virtual void  Main () {
	}
	
	
}
