/*
 * Plays the anim clip while Fire2 is not held, and cross-fades to IdleBreath while it is.
 */
using UnityEngine;

[System.Serializable]
public class BreathAnim : MonoBehaviour
{
 	public string anim = "DrawUnsil";
	
	// Update is called once per frame
	public virtual void  Update (){
	
		if(!Input.GetButton("Fire2"))
		animation.Play(anim);
		
		
		else animation.CrossFade("IdleBreath");
			
	}
	
	public virtual void  Main (){
	}
}
