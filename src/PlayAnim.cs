/*
 * Plays the Ready animation 0.1 seconds after Start, and Reload or Fire when called.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class PlayAnim : MonoBehaviour {
	public  float speed;
	
	public virtual void Start () {
		StartCoroutine(Ready());
	}
	
	public virtual void Update () {
	}
	
	public virtual void Reload () {
		animation.Play("Reload");
	}
	
	public virtual IEnumerator Ready () {
		yield return new WaitForSeconds(0.1f);
		animation.Play("Ready");
	}
	
	public virtual void Fire () {
		// The speed is set before Play so each shot uses the current value; 2 plays Fire twice as
		// fast.
		animation["Fire"].speed = speed;
		animation.Play("Fire");
	}
	
	public virtual void Main () {
	}
}
