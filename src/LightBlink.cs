/*
 * Flickers the lights tagged Light. Start collects their Light components into _lights and picks a
 * random delay. Update toggles every slot at once each time the timer passes that delay, then
 * picks a new delay between 0 and 3 seconds.
 */
using UnityEngine;

[System.Serializable]
public class LightBlink : MonoBehaviour {
	public Light[] _lights	= new Light[6];
	public float timer;
	public float wait;
	
	public virtual void  Start () {
		GameObject[] LightObject = GameObject.FindGameObjectsWithTag("Light");
		for(int i = 0; i < LightObject.Length; i++)
			_lights[i] = (Light)LightObject[i].GetComponent( typeof(Light) );
		
		wait = Random.Range(0f,3f);
	}
	
	public virtual void  Update () {
		timer += Time.deltaTime;
		if(timer > wait)
		{
			Blink();
			timer = 0;
			wait = Random.Range(0f,3f);
		}
	}
	
	public virtual void  Blink () {
		for(int i = 0; i < _lights.Length; i++)
			_lights[i].enabled = !_lights[i].enabled;
	}
	
	public virtual void  Main () {
	}
}
