/*
 * Draws damageTexture over the whole screen while the static show flag is set. Start and NoDamage
 * clear the flag, and Die spawns deadReplacement at this object's position and rotation.
 */
using UnityEngine;
 
 [System.Serializable]
public class Damage : MonoBehaviour
{
 public Texture2D damageTexture;
	
	
	public float native_width;
	public float native_height;
	public Rect r1;
	
	public Transform deadReplacement;
	
	[System.NonSerialized]
	public static bool show = false;
	
	public Damage (){
		native_width  = 1280;
		native_height = 800;
		r1 = new Rect(0,0,Screen.width,Screen.height);
	}
	static Damage (){
	}
	public virtual void  Start (){
		show = false;
	}
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void  OnGUI (){
	
	
		float scale_w = Screen.width / native_width;
		float scale_h = Screen.height / native_height;
	 
	
		GUI.matrix =  Matrix4x4.TRS( new Vector3(0, 0, 0),
                               Quaternion.identity, new Vector3(scale_w, scale_h, 1));
		
		
	
		if(show)
		GUI.DrawTexture(r1, damageTexture);
  
	
	}
	
 
	
	public virtual void  NoDamage (){
		show = false;
	}
	
	/// <summary>
	/// Only spawns the replacement; this object itself is left in place.
	/// </summary>
	public virtual void  Die (){
  		Instantiate(deadReplacement, transform.position, transform.rotation);  
		
		
	}
	
	public virtual void  Main (){
	}
}
