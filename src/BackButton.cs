/*
 * On Android, releasing Escape (the back key) starts a coroutine. Half a second later it activates
 * Show and deactivates Hide, and when isLast is set it deactivates this object too.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackButton : MonoBehaviour
{
 
	// Use this for initialization
	public virtual void  Start (){
	
	}
	public GameObject Show;
	private Ray ray;
	private RaycastHit hit;
	public GameObject Hide;
	
	public bool isLast;
	
	// Update is called once per frame
	public virtual void  Update (){
	
	if(Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
	StartCoroutine(OnClick());
	}
	
	/// <summary>
	/// Each press starts its own coroutine, so repeated presses each run this.
	/// </summary>
	public virtual IEnumerator  OnClick (){
	yield return new WaitForSeconds(0.5f);
		Show.SetActive(true);
		Hide.SetActive(false);
		if(isLast)
		{
			gameObject.SetActive(false);
		}
	}
	
	public virtual void  Main (){
	}
}
