/*
 * Ends a mission with an on-screen banner and a scene change. The coroutines Complete and Fail
 * each set the banner text and show, so that OnGUI draws it. Each also slows time and disables the
 * player controller, objectives and radar, then fades the camera out. Complete adds GamePoints to
 * the saved Points, advances the saved Mission when this level is the current one, and loads
 * either the Unlock scene or LoadLevel. Fail reloads the current scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MissionComplete : MonoBehaviour {
	public bool show = false;
	public float native_width  = 1280;
	public float native_height = 800;
	public int GamePoints;
	public string GunUnlocked = "";
	public string LoadLevel = "";
	public bool isGunUnlock = false;
	public GUISkin mySkin;
	public Rect r1 = new Rect(0,0,0,0);
	public string Text;
	public CurrentObjective objectiveManager;
	public GameObject Player;
	private int MissionIndex;
	private int MissionView;

	//This should be index of the level.
	//Used to know when to increase
	public int MyLevelIndex = 0;

	public MissionComplete() {
	}
	public virtual void  Start () {
		// Restores normal speed, because Complete and Fail leave timeScale at 0.2 or 0.6 and the
		// value carries over when a scene loads.
		Time.timeScale = 1.0f;
		Player = GameObject.FindWithTag("Player").gameObject;
		objectiveManager = (CurrentObjective) GameObject.Find("ObjectiveManager").GetComponent("CurrentObjective");
	}
	
	public virtual void  Update () {
	
	}
	
	public virtual void  OnGUI () {
		if(show)
		{
			float rx = Screen.width / native_width; float ry = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
			
			GUI.Label(r1,Text,mySkin.customStyles[3]);
			
		}
	}
	
	public virtual IEnumerator  Complete () {
		yield return new WaitForSeconds(0.2f);
		Text = " Mission Complete";
		show = true;
		Time.timeScale = 0.2f;
		Player.GetComponent<MSPFps_JS>().enabled = false;
		objectiveManager.enabled = false;
		Camera.main.GetComponent<Radar>().enabled = false;
		// WaitForSeconds uses scaled time, so at timeScale 0.2 this 1-second wait lasts about 5
		// real seconds.
		yield return new WaitForSeconds(1);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(1);
		int Points = PlayerPrefs.GetInt("Points");
		Points += GamePoints;
		PlayerPrefs.SetInt("Points", Points);
		//Must unlock new levels.
		MissionIndex = PlayerPrefs.GetInt("Mission");
		
		//Increase
		if(MissionIndex == this.MyLevelIndex)
		{
			// For example, a saved Mission of 3 with MyLevelIndex 3 stores 4, while replaying a
			// level with index 1 leaves it at 3.
			MissionIndex++;
		}
		PlayerPrefs.SetInt("Mission", MissionIndex);
		
		// A gun unlock is handled only once: if the key GunUnlocked plus Shown already holds
		// shown, the normal next level loads instead.
		if(isGunUnlock == true && PlayerPrefs.GetString(GunUnlocked+"Shown")!="shown" ){
			
			PlayerPrefs.SetString(GunUnlocked,"Unlocked");
			Application.LoadLevel("Unlock");
			// GunName is reached through the type name, so it is static. Setting it after
			// LoadLevel still reaches the Unlock scene, because that load takes effect after this
			// frame.
			Changetexture.GunName = GunUnlocked;
			
			
		}else{
			Application.LoadLevel(LoadLevel);
		}
	}
	
	public virtual IEnumerator  Fail () {
			Text = " Mission Fail";
			show = true;
			Time.timeScale = 0.6f;
			Player.GetComponent<MSPFps_JS>().enabled = false;
			objectiveManager.enabled = false;
			Camera.main.GetComponent<Radar>().enabled = false;
			yield return new WaitForSeconds(2);
			Camera.main.SendMessage("fadeOut");
			yield return new WaitForSeconds(2);
			Application.LoadLevel(Application.loadedLevel);
	}
	
	
	public virtual void  Main () {
	}
}
