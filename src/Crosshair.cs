/*
 * Each frame a ray of up to 100 units cast forward from this transform decides whether the
 * crosshair turns red. OnGUI then draws the normal or red texture at position, in a 1280x800
 * layout scaled to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class Crosshair : MonoBehaviour
{
 
	public Texture2D crosshair;
	public Texture2D redCrosshair;
	
	public float native_width;
	public float native_height;
	
	public Rect position;
	public RaycastHit hit;
	
	private bool isEnemy;
	
	public Crosshair (){
		native_width = 1280;
		native_height = 800;
		position = new Rect(0, 0, 0, 0);

	}
	public virtual void  Update (){
	// A miss, or a hit on anything not tagged Enemy or Head, leaves the normal crosshair.
	if (Physics.Raycast (transform.position , transform.forward, out hit, 100)) {

			    if(hit.transform.tag == "Enemy" || hit.transform.tag == "Head")
			    isEnemy = true;
	            else isEnemy = false;
	         }  
	else isEnemy = false;
		
	}
	
	public virtual void  OnGUI (){
	
	
		float scale_w = Screen.width / native_width;
		float scale_h = Screen.height / native_height;
	 
		GUI.matrix =  Matrix4x4.TRS( new Vector3(0, 0, 0),
                               Quaternion.identity, new Vector3(scale_w, scale_h, 1));
	
	var cross = crosshair;
	
	if(isEnemy)
	cross = redCrosshair;
	
	
		GUI.DrawTexture(position, cross);
	
	}
	
	public virtual void  Main (){
	}
}
