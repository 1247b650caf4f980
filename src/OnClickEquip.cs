/*
 * Shows and saves which weapon is equipped, with the PlayerPrefs key Equiped as the shared record.
 * Clicking a button stores its index, and every other button's Update sees the changed key and
 * returns to the owned look.
 */
using System;

[Serializable]
public class OnClickEquip : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField] public UILabel Label;
	[UnityEngine.SerializeField] public UISlicedSprite Sprite;
	[UnityEngine.SerializeField] public UILabel ButtonLabel;
	[UnityEngine.SerializeField] public int WeaponIndex;
	[UnityEngine.SerializeField] public UnityEngine.GameObject showSprite;
	[UnityEngine.SerializeField] public UnityEngine.GameObject HideSprite;
	
	public OnClickEquip()
	{
	}
	
	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so weapon 0 shows as equipped when nothing has been
		// saved.
		if (UnityEngine.PlayerPrefs.GetInt("Equiped") == this.WeaponIndex)
		{
			this.OnClick();
		}
	}
	
	public virtual void Update()
	{
		// Runs every frame, so an unequipped button keeps its look reset.
		if (UnityEngine.PlayerPrefs.GetInt("Equiped") != this.WeaponIndex)
		{
			((UILabel) this.Label.GetComponent(typeof(UILabel))).text = "OWNED!";
			((UISlicedSprite) this.Sprite.GetComponent(typeof(UISlicedSprite))).color = UnityEngine.Color.red;
			((UILabel) this.ButtonLabel.GetComponent(typeof(UILabel))).text = "Equip";
			this.showSprite.SetActive(false);
			this.HideSprite.SetActive(true);
		}
	}
	
	public virtual void OnClick()
	{
		PlayerIndex.index = this.WeaponIndex;
		((UILabel) this.Label.GetComponent(typeof(UILabel))).text = "Equiped!";
		((UISlicedSprite) this.Sprite.GetComponent(typeof(UISlicedSprite))).color = UnityEngine.Color.green;
		((UILabel) this.ButtonLabel.GetComponent(typeof(UILabel))).text = "Equiped";
		this.showSprite.SetActive(true);
		this.HideSprite.SetActive(false);
		// Saved last; the other buttons switch back on their next Update.
		UnityEngine.PlayerPrefs.SetInt("Equiped", this.WeaponIndex);
	}
}
