/*
 * Tracks and draws the mission objective for one of three modes picked by the static GameMode:
 * KillAll ends when killedZombies reaches totalZombies, Survive when the countdown reads zero, and
 * Collect when Boxes reaches BoxesAmount. Progress lives in static fields, which Start resets for
 * each level. Update checks the current mode's goal and sends Complete to the LevelComplete
 * object. OnGUI works out the remaining time and draws the objective and progress text in a
 * 1280x800 layout scaled to the screen.
 */
using UnityEngine;
 
 [System.Serializable]
public class CurrentObjective : MonoBehaviour
{
	public float native_width;
	public float native_height;
	
	public GUISkin mySkin;
	public Rect r1; 
	public Rect r2;
	
	[System.NonSerialized]
	public static string GameMode = "";
	[System.NonSerialized]
	public static string Objectives = "";
	
	public float totalZombies;
	[System.NonSerialized]
	public static float TotalStatic;
	[System.NonSerialized]
	public static float killedZombies;
	
 public float percenatge = 1;

	public GameObject MissionObject;
	
	public bool end;
	
	
	private float startTime;

	private int restSeconds;
	private int roundedRestSeconds;
	private int displaySeconds;
	private int displayMinutes;
 
	public int countDownSeconds;
	private float guiTime;
	
	public int BoxesAmount;
	[System.NonSerialized]
	public static int Boxes;
	[System.NonSerialized]
	public static int BoxesStatic = 2;
	public string BoxesText = " BOXES REMAINING";
	
	public bool once;
 
	
	
	public CurrentObjective (){
	native_width  = 1280;
		native_height = 800;
	  r1 = new Rect(0,0,0,0);
	  r2 = new Rect(0,0,0,0);
	}
	public virtual void  Awake (){
	    startTime = Time.time;
	}
	public virtual void  Start (){
	BoxesStatic = 2;
	Boxes = 0;
	once = false;
	TotalStatic = totalZombies;
		// The scene must hold an object named LevelComplete; otherwise Find returns null and the
		// .gameObject access throws.
		MissionObject = GameObject.Find("LevelComplete").gameObject;
		killedZombies = 0;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
// Both operands are floats, so 7 killed of 20 gives 7/20*100 = 35.
percenatge = Mathf.RoundToInt(killedZombies /totalZombies*100);
if(GameMode == "KillAll")
	{
	// KillAll has no once guard, so Complete goes out on every frame while the counts match.
	if(killedZombies == totalZombies)
	{
		MissionObject.SendMessage("Complete");
	}
	}
else if(GameMode == "Survive")
	{
	if(end && !once)
	{
	MissionObject.SendMessage("Complete");
	// Cleared after sending; OnGUI sets end again on every frame the remaining time reads zero,
	// so once makes Complete go out a single time.
	end = false;
	once = true;
	}
	}
	
	else if(GameMode == "Collect")
	{
	if(Boxes == BoxesAmount)
	{
		if(!once)
		{		MissionObject.SendMessage("Complete");
		once = true;
		}
	}
	}
	
	}
	
	
	public virtual void  OnGUI (){
	
		float scale_w = Screen.width / native_width;
		float scale_h = Screen.height / native_height;
	 
		GUI.matrix =  Matrix4x4.TRS( new Vector3(0, 0, 0),
                Quaternion.identity, new Vector3(scale_w, scale_h, 1));
		
		
 				   // The timer counts from Awake. With countDownSeconds 90 after 25.4 s, (int)64.6
 				   // gives 64, which 64/60 and 64%60 show as 01:04.
 				   guiTime = Time.time - startTime;
					restSeconds = (int)(countDownSeconds - guiTime);
				    if(restSeconds == 0)
				    end = true;
				    
				    roundedRestSeconds = Mathf.CeilToInt(restSeconds);
					displaySeconds = roundedRestSeconds % 60;
					displayMinutes = roundedRestSeconds / 60;
					string LeftTime = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
	 
 		
		if(GameMode == "KillAll")
		{
		// Every label uses customStyles[2] of mySkin, so the skin needs at least three custom
		// styles.
		GUI.Label(r1, Objectives, mySkin.customStyles[2]);
		GUI.Label(r2, percenatge.ToString () + " % CLEAR", mySkin.customStyles[2]);
		}
		else if(GameMode == "Survive")
		{
		GUI.Label(r2,Objectives, mySkin.customStyles[2]);
		GUI.Label(r1,LeftTime,mySkin.customStyles[2]);
		}
		else if(GameMode == "Collect")
		{
		GUI.Label(r2,Objectives, mySkin.customStyles[2]);
		
		if(BoxesStatic == 1)
		BoxesText = " BOX REMAINING";
        GUI.Label(r1,BoxesStatic.ToString() + BoxesText,mySkin.customStyles[2]);
		}
	
	}
	
	public virtual void  Main (){
	}
}
