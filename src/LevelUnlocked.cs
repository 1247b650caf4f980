/*
 * Unlocks a level button. When the saved Mission value is at least LevelIndex, it swaps HideSprite
 * for ShowSprite, shows Label and enables the OnClickLoadLevel and Objective components; otherwise
 * it only disables those two. For example, Mission 2 unlocks indices 0 to 2.
 */
using UnityEngine;

[System.Serializable]
public class LevelUnlocked : MonoBehaviour {
	public GameObject HideSprite;
	public GameObject ShowSprite;
	public int LevelIndex;
	public GameObject Label;
	
	public virtual void  Start () {
		if(PlayerPrefs.GetInt("Mission") >= LevelIndex)
		{
			HideSprite.SetActive(false);
			ShowSprite.SetActive(true);
			Label.SetActive(true);
			gameObject.GetComponent<OnClickLoadLevel>().enabled = true;
			gameObject.GetComponent<Objective>().enabled = true;
		}
		else
		{
			gameObject.GetComponent<OnClickLoadLevel>().enabled = false;
			gameObject.GetComponent<Objective>().enabled = false;
		}
		
	}
	
	public virtual void  Update () {
	}
	
	public virtual void  Main () {
	}
}
