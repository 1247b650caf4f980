using UnityEngine;

/// <summary>
/// On the main camera: fadeOut takes fadeTexture over the screen from clear to opaque in fadeTime
/// seconds, fadeIn takes it back to clear. Intro, MissionComplete and Tutorial send both.
/// </summary>
[System.Serializable]
public class CameraFade : MonoBehaviour {
	public Texture2D fadeTexture;
	public float fadeTime = 2;
	public float alpha;
	public float native_width = 1280;
	public float native_height = 800;
	private float direction;
	
	public virtual void  Update () {
		alpha = System.Math.Clamp(alpha + direction * Time.deltaTime / fadeTime, 0f, 1f);
	}
	
	public virtual void  fadeOut () {
		direction = 1;
	}
	
	public virtual void  fadeIn () {
		direction = -1;
	}
	
	public virtual void  OnGUI () {
		float rx = Screen.width / native_width; float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		if(alpha > 0)
		{
			GUI.color = new Color(1, 1, 1, alpha);
			GUI.DrawTexture(new Rect(0, 0, native_width, native_height), fadeTexture);
		}
	}
}
