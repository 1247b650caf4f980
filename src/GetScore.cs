using UnityEngine;

[System.Serializable]
public class GetScore : MonoBehaviour {
	private UILabel c;
	public string GetWhat = string.Empty;
	
	
	public virtual void  Start () {
		c = (UILabel) gameObject.GetComponent( typeof(UILabel) );
		c.text = PlayerPrefs.GetInt(GetWhat).ToString();
	}
	
	public virtual void  Update () {
		// Refreshed each frame so the label follows changes made elsewhere.
		c = (UILabel) gameObject.GetComponent( typeof(UILabel) );
		c.text = PlayerPrefs.GetInt(GetWhat).ToString();
	}
	
	public virtual void  Main () {
	}
}
