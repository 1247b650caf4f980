using UnityEngine;

[System.Serializable]
public class WeaponLocked : MonoBehaviour
{
	public string WeaponUnloackedName;
	
	private UISprite c;
	
	public virtual void Start()
	{
		// The unlock is read from the MP5 key whatever WeaponUnloackedName holds.
		if (PlayerPrefs.GetString("MP5") == "Unlocked")
		{
			c = (UISprite)((Component)this).gameObject.GetComponent(typeof(UISprite));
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
