using UnityEngine;

[System.Serializable]
public class WeaponLocked : MonoBehaviour
{
	public string WeaponUnloackedName;
	
	private UISprite c;
	
	public virtual void Start()
	{
		if (PlayerPrefs.GetString(WeaponUnloackedName) == "Unlocked")
		{
			c = (UISprite)gameObject.GetComponent(typeof(UISprite));
			c.spriteName = WeaponUnloackedName;
		}
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
