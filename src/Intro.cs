/*
 * Plays an intro slideshow. Start plays the audio clip once and starts two coroutines that run
 * side by side. Show advances index through Textures from 0 to 8, each step sending fadeOut,
 * waiting 2 seconds, sending fadeIn and changing the image. OnGUI draws the current image and a
 * skip button. The Menu scene loads from LoadMenu or from the skip button, whichever happens
 * first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Intro : MonoBehaviour {
	public float native_width = 1280;
	public float native_height = 800;
	public AudioClip Audioclip;
	public Texture2D[] Textures;
	public GUIStyle buttonTex;
	public Rect r1 = new Rect(0, 0, 0, 0);
	public Rect r2 = new Rect(0, 0, 0, 0);
	public int index = 0;		
	
	public virtual void  Start () {
		audio.PlayOneShot(Audioclip);
		StartCoroutine(Show());
		StartCoroutine(LoadMenu());
	}
	
	public virtual void  Update () {
	}
	
	public virtual IEnumerator  LoadMenu () {
		// Loads the menu 5 seconds before the clip ends. For example, a 60-second clip loads Menu
		// at 55 seconds, before Show reaches its final fadeOut at 94 seconds.
		yield return new WaitForSeconds(Audioclip.length - 5);
		Application.LoadLevel("Menu");
	}
	
	public virtual IEnumerator  Show () {
		
		yield return new WaitForSeconds(13);
		// fadeOut and fadeIn are sent as messages, so they must be handled by a component on the
		// main camera.
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(2);
		Camera.main.SendMessage("fadeIn");
		index = 1;
		yield return new WaitForSeconds(10);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(2);
		Camera.main.SendMessage("fadeIn");
		index = 2;
		
		yield return new WaitForSeconds(15);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(2);
		Camera.main.SendMessage("fadeIn");
		index = 3;
		yield return new WaitForSeconds(4);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(2);
		Camera.main.SendMessage("fadeIn");
		index = 4;
		yield return new WaitForSeconds(3);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(2);
		Camera.main.SendMessage("fadeIn");
		index = 5;
		yield return new WaitForSeconds(6);
		
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(2);
		Camera.main.SendMessage("fadeIn");
		index = 6;
		yield return new WaitForSeconds(5);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(2);
		Camera.main.SendMessage("fadeIn");
		index = 7;
		yield return new WaitForSeconds(10);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(2);
		Camera.main.SendMessage("fadeIn");
		index = 8;
		yield return new WaitForSeconds(12);
		Camera.main.SendMessage("fadeOut");
	
	}
	
	public virtual void  OnGUI () {
		float rx = Screen.width / native_width; float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		
		// Textures needs at least nine entries, because Show raises index to 8.
		GUI.DrawTexture(r1, Textures[index], ScaleMode.ScaleToFit, true,0);
		
		if(GUI.Button(r2,"",buttonTex)){
			Application.LoadLevel("Menu");
		}
		
	}
	
	public virtual void  Main () {
	}
}
