/*
 * Loading screen: draws the background from a 1280x800 layout while load waits 2 seconds and then
 * loads a scene asynchronously. levelName is static, so it must hold the target scene name before
 * Start runs here.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelLoad : MonoBehaviour {
	[System.NonSerialized]
	public static string levelName;
	public float native_width = 1280;
	public float native_height = 800;
	public Texture2D background;
	public Rect r1 = new Rect(0, 0, 0, 0);
	public float percentageLoaded = 0;
	public virtual void  Start () {
		StartCoroutine(load());
	}
	
	public virtual void  Update () {
	}
	
	public virtual IEnumerator  load () {
		yield return new WaitForSeconds(2);
		AsyncOperation async =  Application.LoadLevelAsync(levelName);
		// Yielding the AsyncOperation suspends the coroutine until the load is done; only then
		// does the log line run.
		yield return async;
		Debug.Log("Loading complete");
	}
	
	public virtual void  OnGUI () {
		float rx = Screen.width / native_width; float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		GUI.DrawTexture(r1, background, ScaleMode.ScaleToFit, true,0);
	}
	
	public virtual void  Main () {
	}
}
