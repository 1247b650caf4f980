/*
 * Draws the main menu with immediate-mode GUI on a 1280x800 layout. While isMain is set, it shows
 * the background and a play button that loads the test scene. The Android back key switches to a
 * pause overlay, whose resume button returns to the main view and whose quit button exits. Start
 * copies the saved waves and Scores values into fields.
 */
using UnityEngine;

[System.Serializable]
public class MenuGUI : MonoBehaviour {
	public float native_width = 1280;
	public float native_height = 800;
	public Texture2D background;
	public Texture2D background2;
	public Texture2D ScoreBackground;
	public Rect r1 = new Rect(0, 0, 1600, 900);
	public Rect r2 = new Rect(0, 0, 1600, 900);
	public Rect r3 = new Rect(0, 0, 1600, 900);
	public Rect r4 = new Rect(0, 0, 1600, 900);
	public Rect r5 = new Rect(0, 0, 1600, 900);
	/// <summary>
	/// The default rects start at the screen size read at construction and measure 89*3.3 by 32*3,
	/// or 293.7 by 96 units.
	/// </summary>
	public Rect PlayR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public Rect MoreR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public Rect ArmoryR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public Rect SurvivalR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public Rect LockedR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public Rect Locked2R = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public Rect LabelR = new Rect(511, 180, 50, 50);
	public GUIStyle PlayStyle;
	public GUIStyle MoreStyle;
	public GUIStyle ArmoryStyle;
	public GUIStyle SurvivalStyle;
	public GUIStyle LockedStyle;
	public GUISkin GuiSkin;
	public bool isMain = true;
	public bool isPlay = false;
	public int waves;
	public int Scores;
	public bool showPause = false;
	public GUIStyle ResumeStyle;
	public Rect ResumeR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public GUIStyle QuitStyle;
	public Rect QuitR = new Rect(Screen.width, Screen.height, 89 * 3.3f, 32 * 3);
	public Texture2D Pausebackground;
	public Rect br1;
	
	public MenuGUI() {
		// Full-width pause rect, 1280 by 776 and starting 31 units down, the same as GameOver's
		// br1.
		br1 = new Rect(0, 69 - 38, native_width, 276 + 500);
	}
	
	public virtual void  Start () {
		
		waves = PlayerPrefs.GetInt("waves");
		Scores = PlayerPrefs.GetInt("Scores");
	}
	
	public virtual void  Update () {
	}

	public virtual void  OnGUI () {
		float rx = Screen.width / native_width; float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		if(isMain)
		{
			GUI.DrawTexture(r1, background, ScaleMode.ScaleToFit, true,0);
			if(GUI.Button(PlayR,"",PlayStyle)){
				Camera.main.SendMessage("Click");
				Application.LoadLevel("test");
			}
			
			// This check runs inside OnGUI, which can be called several times per frame, and only
			// while isMain is set. Clearing isMain stops the main view from drawing, so the pause
			// overlay draws alone.
			if(Application.platform == RuntimePlatform.Android)
			{
				if (Input.GetKey(KeyCode.Escape)) 
				{
					Camera.main.SendMessage("Click");
					isMain = false;
					showPause = true;
				}
			}
		}
		
		if(showPause)
		{
			
			GUI.DrawTexture(br1, Pausebackground, ScaleMode.ScaleToFit, true,0);
			if(GUI.Button(ResumeR,"",ResumeStyle)){
				Camera.main.SendMessage("Click");
				
				// Resume brings back the main view and also clears isPlay.
				isMain = true;
				isPlay = false;
				showPause = false;
				
			}
			if(GUI.Button(QuitR,"",QuitStyle)){
				Application.Quit();
			}
			
		}
		
	}
	
	public virtual void  Main () {
	}
}
