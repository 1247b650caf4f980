/*
 * Shows the integer stored in PlayerPrefs under the key GetWhat on this object's UILabel, set in
 * Start and again every frame; a missing key shows 0.
 */
using UnityEngine;

[System.Serializable]
public class GetScore : MonoBehaviour {
	private UILabel label;
	public string GetWhat = string.Empty;
	
	
	public virtual void  Start () {
		label = (UILabel) gameObject.GetComponent( typeof(UILabel) );
		label.text = PlayerPrefs.GetInt(GetWhat).ToString();
	}
	
	public virtual void  Update () {
		label = (UILabel) gameObject.GetComponent( typeof(UILabel) );
		label.text = PlayerPrefs.GetInt(GetWhat).ToString();
	}
	
	public virtual void  Main () {
	}
}
