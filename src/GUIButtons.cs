/*
 * Draws a crouch toggle and a jump button with immediate-mode GUI in a 1280x800 layout scaled to
 * the screen, and moves the main camera's local height between standing and crouching. Pressing
 * the toggle swaps its texture and calls crouch or stopCrouching. These shrink or restore the
 * CharacterController and set the crouching flag, and Update then eases the camera toward the
 * matching height each frame. Start must run first, because it records the standing height every
 * other method depends on.
 */
using UnityEngine;
 
 [System.Serializable]
public class GUIButtons : MonoBehaviour
{
 	
	public float native_width;
	public float native_height;
	public Texture2D NotCrouch;
	public Texture2D CrouchButton;
 	public Texture2D Button;
	public GUIStyle ButtonStyle;
	public Rect r1;
	public Rect r2;
	public Texture2D jumpButton;
	
	private float crouchHeight;
	private float crouchingHeight;
	private float standingHeight;
	private bool crouching;
	
	private GameObject mainCamera;
	
	
        public  GUIButtons() {
		native_width  = 1280;
		native_height = 800;
		r1 = new Rect(0,0,0,0);
		r2 = new Rect(0,0,0,0);
		
	}
	public virtual void  Start (){
	Button = CrouchButton;
		mainCamera = GameObject.FindWithTag("MainCamera");
		standingHeight = mainCamera.transform.localPosition.y;
		// With a standing height of 1.8, crouchingHeight is 0.6 and crouchHeight is 1.2, the
		// amount by which both the camera and the controller height change.
		crouchingHeight = standingHeight/3;
		crouchHeight = standingHeight - crouchingHeight;	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	if(crouching)
				{
					// The camera moves crouchHeight*8 per second, so a full drop takes 1/8 s. A
					// step that would overshoot the target snaps to it instead.
					if(mainCamera.transform.localPosition.y > crouchingHeight)
					if(!(mainCamera.transform.localPosition.y - crouchHeight * Time.deltaTime* 8 < crouchingHeight))
			       mainCamera.transform.localPosition = mainCamera.transform.localPosition - new Vector3(0,crouchHeight * Time.deltaTime* 8, 0);
			       else mainCamera.transform.localPosition = new Vector3(mainCamera.transform.localPosition.x, crouchingHeight, mainCamera.transform.localPosition.z);
				}
				else
				{
					if(mainCamera.transform.localPosition.y < standingHeight)
					if(!(mainCamera.transform.localPosition.y + crouchHeight * Time.deltaTime * 8 > standingHeight))
					mainCamera.transform.localPosition = mainCamera.transform.localPosition + new Vector3(0,crouchHeight * Time.deltaTime* 8, 0);
    		        else mainCamera.transform.localPosition = new Vector3(mainCamera.transform.localPosition.x, standingHeight, mainCamera.transform.localPosition.z);
				}
	
	}
	
	
	public virtual void  OnGUI (){
		
	
		float scale_w = Screen.width / native_width;
		float scale_h = Screen.height / native_height;
	 
		GUI.matrix =  Matrix4x4.TRS( new Vector3(0, 0, 0),
                               Quaternion.identity, new Vector3(scale_w, scale_h, 1));
		
	
	// Button also holds the toggle state: showing CrouchButton means the player is standing.
	if(GUI.Button(r1, Button, ButtonStyle))
			{		
			if(Button == CrouchButton)	
				{
				Button = NotCrouch;
				if(!crouching)
				{crouch();}
				}
				else
				{
				Button = CrouchButton;
				if(crouching)
				{
				stopCrouching();
				return;
				}
				}
 			 }
 	
 		if(GUI.Button(r2, jumpButton, ButtonStyle))
			{		
				
			}
	}
					
					
	 		
	
	public virtual void  crouch (){
 	
		(GetComponent(typeof(CharacterController)) as CharacterController).height -= crouchHeight;
			(GetComponent(typeof(CharacterController)) as CharacterController).center -= new Vector3(0,crouchHeight / 2, 0);
 			
		crouching = true;
	}
	
	public virtual void  stopCrouching (){
	crouching = false;
		(GetComponent(typeof(CharacterController)) as CharacterController).height += crouchHeight;
	    (GetComponent(typeof(CharacterController)) as CharacterController).center += new Vector3(0,crouchHeight / 2, 0);

	}
	
	public virtual void  Main (){
	}

}
