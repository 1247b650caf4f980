/*
 * Holds sliding settings: enabled by default, slide speed 15, full sideways control and speed
 * control 0.4.
 */
using System;

[Serializable]
public class CharacterMotorSliding
{
	public bool enabled;
	public float slidingSpeed;
	public float sidewaysControl;
	public float speedControl;
	
	public CharacterMotorSliding()
	{
		enabled = true;
		slidingSpeed = 15;
		sidewaysControl = 1;
		speedControl = 0.4f;
	}
}
