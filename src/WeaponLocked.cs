/*
 * Checks PlayerPrefs once at start and, if this weapon is unlocked, switches the object's UISprite
 * to the sprite of the same name.
 */
using UnityEngine;

[System.Serializable]
public class WeaponLocked : MonoBehaviour
{
	public string WeaponUnloackedName;
	
	private UISprite sprite;
	
	public virtual void Start()
	{
		// The same string is both the saved key and the sprite name; any other stored value leaves
		// the sprite unchanged.
		if (PlayerPrefs.GetString(WeaponUnloackedName) == "Unlocked")
		{
			sprite = (UISprite)gameObject.GetComponent(typeof(UISprite));
			sprite.spriteName = WeaponUnloackedName;
		}
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
