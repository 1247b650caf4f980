/*
 * Shows a store button while something is inside the trigger. Pressing it activates Store,
 * disables the player's MSPFps_JS component and hides the button again.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerShow : MonoBehaviour
{
	public GameObject Store;
	
	public GameObject Player;
	
	public bool show;
	
	public float native_width;
	
	public float native_height;
	
	public Texture2D storebutton;
	
	public Rect ButtonR;
	
	public TriggerShow()
	{
		native_width = 1280;
		native_height = 800;
		ButtonR = new Rect(0, 0, 0, 0);
	}
	
	public virtual void Start()
	{
		Player = GameObject.FindWithTag("Player").gameObject;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter()
	{
		show = true;
	}
	
	public virtual void OnTriggerExit()
	{
		show = false;
	}
	
	public virtual void OnGUI()
	{
		// The GUI is laid out for 1280x800 and scaled by the screen ratio; at 1920x1200 both
		// factors are 1.5.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		// The && short-circuits, so the button is neither drawn nor clickable while show is false.
		if (show && GUI.Button(ButtonR, storebutton))
		{
			Store.SetActive(true);
			Player.GetComponent<MSPFps_JS>().enabled = false;
			show = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
