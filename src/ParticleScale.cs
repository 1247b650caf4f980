/*
 * Runs once in Start, multiplying the legacy particle emitter's size range and every velocity
 * setting by particleScale. A value of 2 doubles both particle size and speed.
 */
using UnityEngine;
 
 [System.Serializable]
public class ParticleScale : MonoBehaviour
{
 
	public float particleScale = 1;
	
	// Use this for initialization
	public virtual void  Start (){
	
	particleEmitter.minSize *= particleScale;
	particleEmitter.maxSize *= particleScale;
	particleEmitter.worldVelocity *= particleScale;
	particleEmitter.localVelocity *= particleScale;
	particleEmitter.rndVelocity *= particleScale;
	particleEmitter.angularVelocity *= particleScale;
	particleEmitter.rndAngularVelocity *= particleScale;
	
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void  Main (){
	}
}
