/*
 * Keeps the device screen awake and, on every frame, sends Show to its own object while the loaded
 * scene is one of six menu-type scenes, or Hide otherwise. The object survives scene loads, so the
 * check keeps running across level changes.
 */
using UnityEngine;

[System.Serializable]
public class AdControl : MonoBehaviour
{
 
	// Use this for initialization
	public virtual void  Start (){
		// -1 is SleepTimeout.NeverSleep, so the display never dims.
		Screen.sleepTimeout = -1;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		if(Application.loadedLevelName == "Menu" ||Application.loadedLevelName == "stats" ||Application.loadedLevelName == "Unlock" ||Application.loadedLevelName == "loading" ||Application.loadedLevelName == "splash" ||Application.loadedLevelName == "Intro")
		gameObject.SendMessage("Show");
		else gameObject.SendMessage("Hide");
	}
	
	public virtual void  Awake (){
	if(Application.loadedLevelName == "Menu" ||Application.loadedLevelName == "stats" ||Application.loadedLevelName == "Unlock" ||Application.loadedLevelName == "loading" ||Application.loadedLevelName == "splash" ||Application.loadedLevelName == "Intro")
		gameObject.SendMessage("Show");
		else gameObject.SendMessage("Hide");
		// Without this, the next scene load would destroy the object and the toggling would stop.
		DontDestroyOnLoad(transform.gameObject);
	
	}
	
	public virtual void  Main (){
	}
}
