/*
 * Swaps the active weapon: Change hides the weapon at StartWeapon, shows the one at index and
 * records that index as current.
 */
using UnityEngine;

[System.Serializable]
public class WeaponManager : MonoBehaviour
{
	public int StartWeapon;
	
	public GameObject[] Weapons;
	
	public virtual void Start()
	{
		StartWeapon = 0;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Change(int index)
	{
		Weapons[StartWeapon].SetActive(false);
		Weapons[index].SetActive(true);
		StartWeapon = index;
	}
	
	public virtual void Main()
	{
	}
}
