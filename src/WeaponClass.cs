/*
 * Serializable data holder for one weapon: fire mode, rate, clip sizes, damage power, muzzle
 * renderer, shot sound, ammo textures, current ammo counters and aiming pose.
 */
using UnityEngine;

[System.Serializable]
public class WeaponClass {
	public bool SingleWeapon;
	public bool firearms;
	public float fireRate;
	public int bulletperClip;
	public int WeaponPower;
	public Renderer Muzzle;
	public AudioClip shootSound;
	public Texture[] WeaponBulletGUI;
	public int MaxNbrClip;
	public float NbClip; 
	public int bulletleft;
	public float nextFireTime;
	public float bulletinMagasine;
	public Vector3 AimPosition = new Vector3(-0.1615f,-0.044f,-0.45f);
	public float AimAngle = 358.5694f;
}
