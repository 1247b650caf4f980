/*
 * Runs a tutorial as a chain of blinking on-screen buttons. Each press clears its step's flag and
 * sets the next: right, left, aim, shoot, reload, change weapon, then ammo, which activates
 * AmmoBox. ShowNow ends the ammo step and starts Complete, which waits, slows time and shows the
 * completion label. Complete also disables the player's MSPFps_JS and the camera's Radar, then
 * fades out and loads the Menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorial : MonoBehaviour
{
	public float native_width;
	
	public float native_height;
	
	public GUIStyle ButtonStyle;
	
	public GUISkin mySkin;
	
	public bool ShowRight;
	
	public bool ShowLeft;
	
	public bool ShowShoot;
	
	public bool ShowReload;
	
	public bool ShowAim;
	
	public bool ShowChange;
	
	public bool ShowAmmo;
	
	public bool show;
	
	public Texture2D background;
	
	public Rect r1;
	
	public Rect r2;
	
	public Rect r3;
	
	public Rect r4;
	
	public Rect r5;
	
	public Rect r6;
	
	public Rect AimLabel;
	
	public Rect ReloadLabel;
	
	public Rect RightLabel;
	
	public Rect LeftLabel;
	
	public Rect ShootLabel;
	
	public Rect ChangeLabel;
	
	public GameObject Player;
	
	public GameObject AmmoBox;
	
	public Tutorial()
	{
		// This is the reference resolution the GUI rects are laid out for, and OnGUI scales
		// everything by screen size over it.
		native_width = 1280;
		native_height = 800;
		r1 = new Rect(0, 0, 0, 0);
		r2 = new Rect(0, 0, 0, 0);
		r3 = new Rect(0, 0, 0, 0);
		r4 = new Rect(0, 0, 0, 0);
		r5 = new Rect(0, 0, 0, 0);
		r6 = new Rect(0, 0, 0, 0);
		AimLabel = new Rect(0, 0, 0, 0);
		ReloadLabel = new Rect(0, 0, 0, 0);
		RightLabel = new Rect(0, 0, 0, 0);
		LeftLabel = new Rect(0, 0, 0, 0);
		ShootLabel = new Rect(0, 0, 0, 0);
		ChangeLabel = new Rect(0, 0, 0, 0);
	}
	
	public virtual void Start()
	{
		// Restores normal speed, since Complete drops the time scale to 0.2 and that value carries
		// over into the next scene.
		Time.timeScale = 1f;
		Player = GameObject.FindWithTag("Player").gameObject;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		// The first step shows while ShowRight is false; pressing it hides this step for good and
		// opens the left step.
		if (ShowRight == false)
		{
			// Blinks the highlight by drawing it only while the fraction of Time.time is under
			// 0.5, so it shows at 3.2 seconds and not at 3.7.
			if (Time.time % 1 < 0.5f)
			{
				GUI.DrawTexture(r1, background, ScaleMode.ScaleToFit, true, 0);
			}
			// The empty-text button on the same rect takes the tap even during the half second the
			// highlight is hidden.
			if (GUI.Button(r1, string.Empty, ButtonStyle))
			{
				ShowRight = true;
				ShowLeft = true;
			}
			GUI.Label(RightLabel, "Slide To Turn Around", mySkin.customStyles[4]);
		}
		if (ShowLeft)
		{
			if (Time.time % 1 < 0.5f)
			{
				GUI.DrawTexture(r2, background, ScaleMode.ScaleToFit, true, 0);
			}
			if (GUI.Button(r2, string.Empty, ButtonStyle))
			{
				ShowLeft = false;
				ShowAim = true;
			}
			GUI.Label(LeftLabel, "Slide To Move Around", mySkin.customStyles[4]);
		}
		if (ShowShoot)
		{
			if (Time.time % 1 < 0.5f)
			{
				GUI.DrawTexture(r3, background, ScaleMode.ScaleToFit, true, 0);
			}
			if (GUI.Button(r3, string.Empty, ButtonStyle))
			{
				ShowReload = true;
				ShowShoot = false;
			}
			GUI.Label(ShootLabel, "Touch To Shoot", mySkin.customStyles[4]);
		}
		if (ShowReload)
		{
			if (Time.time % 1 < 0.5f)
			{
				GUI.DrawTexture(r4, background, ScaleMode.ScaleToFit, true, 0);
			}
			if (GUI.Button(r4, string.Empty, ButtonStyle))
			{
				ShowReload = false;
				ShowChange = true;
			}
			GUI.Label(ReloadLabel, "Touch To Reload", mySkin.customStyles[4]);
		}
		if (ShowAim)
		{
			if (Time.time % 1 < 0.5f)
			{
				GUI.DrawTexture(r5, background, ScaleMode.ScaleToFit, true, 0);
			}
			if (GUI.Button(r5, string.Empty, ButtonStyle))
			{
				ShowAim = false;
				ShowShoot = true;
			}
			GUI.Label(AimLabel, "Touch To Aim Down", mySkin.customStyles[4]);
		}
		if (ShowChange)
		{
			if (Time.time % 1 < 0.5f)
			{
				GUI.DrawTexture(r4, background, ScaleMode.ScaleToFit, true, 0);
			}
			// This step shares rect r4 with the reload step, so the change prompt appears where
			// the reload one was.
			if (GUI.Button(r4, string.Empty, ButtonStyle))
			{
				ShowChange = false;
				ShowAmmo = true;
			}
			GUI.Label(ChangeLabel, "Slide To Change Weapon", mySkin.customStyles[4]);
		}
		// There is no button here: the step stays, keeping AmmoBox active, until ShowNow clears
		// ShowAmmo.
		if (ShowAmmo)
		{
			AmmoBox.SetActive(true);
			GUI.Label(r6, "Pickup Ammo Box", mySkin.customStyles[4]);
		}
		if (show)
		{
			GUI.Label(r6, "TUTORIAL COMPLETE", mySkin.customStyles[3]);
		}
	}
	
	public virtual IEnumerator Complete()
	{
		yield return new WaitForSeconds(3);
		// WaitForSeconds counts scaled time, so at 0.2 each later one-second wait lasts about five
		// real seconds.
		Time.timeScale = 0.2f;
		show = true;
		Player.GetComponent<MSPFps_JS>().enabled = false;
		Camera.main.GetComponent<Radar>().enabled = false;
		yield return new WaitForSeconds(1);
		Camera.main.SendMessage("fadeOut");
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Menu");
	}
	
	public virtual void ShowNow()
	{
		ShowAmmo = false;
		StartCoroutine_Auto(Complete());
	}
	
	public virtual void Main()
	{
	}
}
