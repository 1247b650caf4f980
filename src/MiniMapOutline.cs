/*
 * Draws the Outline texture in r1 on every GUI pass, with the GUI scaled so that r1 is given in a
 * 1280x800 layout. On a 640x400 screen, for example, it draws at half size.
 */
using UnityEngine;

[System.Serializable]
public class MiniMapOutline : MonoBehaviour {
	public float native_width = 1280;
	public float native_height = 800;
	public Texture2D Outline;
	public Rect r1 = new Rect(0, 0, 0, 0);
	
	public virtual void  Start () {
		
	}
	
	public virtual void  Update () {
		
	}
	
	public virtual void  OnGUI () {
		float rx = Screen.width / native_width; float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		GUI.DrawTexture(r1, Outline, ScaleMode.ScaleToFit, true,0);
	}
	
	public virtual void  Main () {
	}
}
