/*
 * Plays the click or death clip once through this object's audio source when Click or Death is
 * called.
 */
using UnityEngine;
[System.Serializable]
public class PlayFX : MonoBehaviour {
	public  AudioClip ClickFX;
	public  AudioClip DeathFX;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void Click () {
		audio.PlayOneShot(ClickFX);
	}
	
	public virtual void Death () {
		audio.PlayOneShot(DeathFX);
	}
	
	public virtual void Main () {
	}
}
