using System;
using UnityEngine;

[Serializable]
public class OnClickBuy : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField] public string GunName;
	[UnityEngine.SerializeField] public string PurcahsedGunName;
	[UnityEngine.SerializeField] public int GunPrice;
	[UnityEngine.SerializeField] public int totalMoney;
	[UnityEngine.SerializeField] public UnityEngine.GameObject EquipButton;
	
	public OnClickBuy()
	{
		GunName = "MP5";
		PurcahsedGunName = string.Empty;
	}
	
	public virtual void Start()
	{
		// GetInt returns 0 when no money has been saved yet.
		this.totalMoney = UnityEngine.PlayerPrefs.GetInt("Money");
		// If the gun was bought earlier, the equip button is shown and this buy button is removed.
		if (UnityEngine.PlayerPrefs.GetString(this.PurcahsedGunName) == "Bought")
		{
			this.EquipButton.SetActive(true);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		// Buying needs the gun's own key set to "Unlocked" and enough money; the purchase is saved
		// under the separate PurcahsedGunName key. Money is read again, as another buy may have spent it.
		this.totalMoney = UnityEngine.PlayerPrefs.GetInt("Money");
		if (UnityEngine.PlayerPrefs.GetString(this.GunName) == "Unlocked" && this.totalMoney >= this.GunPrice)
		{
			this.totalMoney -= this.GunPrice;
			UnityEngine.PlayerPrefs.SetInt("Money", this.totalMoney);
			UnityEngine.PlayerPrefs.SetString(this.PurcahsedGunName, "Bought");
			this.EquipButton.SetActive(true);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
}
