using UnityEngine;

[System.Serializable]
public class Changetexture : MonoBehaviour
{
 
	[System.NonSerialized]
	public static string GunName = "";
	public UISprite Sprite;
	
	// Use this for initialization
	public virtual void  Start (){
	Sprite = GetComponent<UISprite>();
		// GunName is static, so it must hold a sprite name before Start runs.
		Sprite.spriteName = GunName;
		// Stores a flag keyed by the gun name plus "Shown".
		PlayerPrefs.SetString(GunName + "Shown", "shown");
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void  Main (){
	}
}
