using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the level's score and flashes the hit marker; headshot and GameOver find it on the object
/// named "ScoreManager".
/// </summary>
[System.Serializable]
public class ScoreManager : MonoBehaviour {
	[System.NonSerialized]
	public static int myScore;
	public Texture2D hitMarker;
	public Rect r1 = new Rect(0, 0, 0, 0);
	public bool show;
	public float native_width = 1280;
	public float native_height = 800;
	
	public virtual void  Start () {
		// Statics outlive a scene reload, so each level starts its score from 0.
		myScore = 0;
	}
	
	public virtual void  addScore (int score) {
		myScore += score;
	}
	
	/// <summary>
	/// Shows the hit marker for 0.2 seconds; headshot starts it on every hit.
	/// </summary>
	public virtual IEnumerator  DrawCrosshair () {
		show = true;
		yield return new WaitForSeconds(0.2f);
		show = false;
	}
	
	public virtual void  OnGUI () {
		float rx = Screen.width / native_width; float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		if(show)
			GUI.DrawTexture(r1, hitMarker, ScaleMode.ScaleToFit, true, 0);
	}
}
