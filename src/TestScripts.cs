/*
 * Small standalone motion and lifetime behaviours, each set up only through its inspector fields
 * and run from Start or Update. They cover timed activation, timed destruction, constant
 * translation or rotation scaled by Time.deltaTime, and randomized projectile-like motion with
 * force, dampening and gravity.
 */
using UnityEngine;
 
 [System.Serializable]
public class activateWithDelay : MonoBehaviour
{
 
	public GameObject activateThis;
	public float delay = 2;
	private float delayTime;
 
	
	// Update is called once per frame
	public virtual void  Update (){
	
		delayTime += Time.deltaTime;
		
		// Fires strictly after delay seconds, and from then on the target is activated again on
		// every frame.
		if(!(delayTime <= delay))
		{
			activateThis.SetActiveRecursively(true);
		}
 
	}
	
	public virtual void  Main (){
	}
}
 
 [System.Serializable]
public class destroyThisTimed : MonoBehaviour
{
 
	public float destroyTime = 5f;
	
	// Use this for initialization
	public virtual void  Start (){
	
		// A delayed Destroy only schedules removal, so the object keeps running for destroyTime
		// seconds.
		Destroy(gameObject, destroyTime);
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void  Main (){
	}
}
 
 [System.Serializable]
public class moveThis : MonoBehaviour
{
 
	public float translationSpeedX;
	public float translationSpeedY = 1;
	public float translationSpeedZ;
 
	
	// Update is called once per frame
	public virtual void  Update (){
	
  		 // Speeds are units per second along local axes, since Translate defaults to Space.Self.
  		 transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
  
	}
	
	public virtual void  Main (){
	}
}
 
 [System.Serializable]
public class moveThisAdvanced : MonoBehaviour
{
 
	public float translationSpeedX;
	public float translationSpeedY = 1;
	public float translationSpeedZ;
 
 
	public float translationSpeedXRnd;
	public float translationSpeedYRnd;
	public float translationSpeedZRnd;
 
	public float forceX;
	public float forceY;
	public float forceZ;
 
	public float forceXRnd;
	public float forceYRnd;
	public float forceZRnd;
 
  
	
	public float gravity = -10;
	public float dampening = 1;
	private float dampeningTargetAtNextSecond;
	private float dampeningTime;
	
	public float speedTreshold = 0.001f;
	private float gravityAdd;
	
	// Use this for initialization
	public virtual void  Start (){
	
	// Each value is spread evenly around its base by half its Rnd range either way; forceY 4 with
	// forceYRnd 2 ends up between 3 and 5.
	forceX = forceX + Random.value * forceXRnd - forceXRnd / 2;
	forceY = forceY + Random.value * forceYRnd - forceYRnd / 2;
	forceZ = forceZ + Random.value * forceZRnd - forceZRnd / 2;
	
	
	translationSpeedX += translationSpeedXRnd * Random.value - translationSpeedXRnd/2;
	translationSpeedY += translationSpeedYRnd * Random.value - translationSpeedYRnd/2;
	translationSpeedZ += translationSpeedZRnd * Random.value - translationSpeedZRnd/2;
 

	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	// Zeroing near-still axes before forces are added keeps tiny residual speeds from drifting.
	if(Mathf.Abs(translationSpeedX)<speedTreshold)
	translationSpeedX = 0;
	
		if(Mathf.Abs(translationSpeedY)<speedTreshold)
		translationSpeedY = 0;
		
		if(Mathf.Abs(translationSpeedZ)<speedTreshold)
		translationSpeedZ = 0;
	
 		translationSpeedX += Time.deltaTime * forceX;
		translationSpeedY += Time.deltaTime * forceY;
		translationSpeedZ += Time.deltaTime * forceZ;
 
 
		// Lerp clamps t to 0..1, so only part of the dampening applies until dampeningTime passes
		// one second; after that, each frame multiplies speed by dampening in full. With dampening
		// 0.5 at t 0.5, a speed of 10 becomes 7.5.
		dampeningTime += Time.deltaTime;
		dampeningTargetAtNextSecond = translationSpeedX * dampening;
		translationSpeedX = Mathf.Lerp (translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
		dampeningTargetAtNextSecond =  translationSpeedY * dampening;
		translationSpeedY = Mathf.Lerp (translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
		dampeningTargetAtNextSecond= translationSpeedZ * dampening;
		translationSpeedZ = Mathf.Lerp (translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);
 
 
 
		transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
		
		// gravityAdd builds up a world-space fall speed separate from the local speeds, so rotated
		// objects still fall straight down; gravity -10 after 2 s gives 20 units per second
		// downward.
		gravityAdd += gravity*Time.deltaTime;
		
		transform.Translate(new Vector3(0, gravityAdd, 0) *Time.deltaTime, Space.World);
 
 
 
 
	}
	
	public virtual void  Main (){
	}

}
 [System.Serializable]
public class rotateThis : MonoBehaviour
{
 
	public float rotationSpeedX = 90;
	public float rotationSpeedY;
	public float rotationSpeedZ;
	public Vector3 rotationVector;
	

	// Use this for initialization
  public rotateThis (){
		rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
	}
 
	// Update is called once per frame
	public virtual void  Update (){
	
		// Rates are degrees per second about the object's local axes.
		transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
	}
	
	public virtual void  Main (){
	}
}
 [System.Serializable]
public class scaleThisTimed : MonoBehaviour
{
 
	public float scale = 0f;
	public float delayBeforeBegin = 0f;
	public float scaleUpTime = 0.5f;
	public float remainScaled = 0.5f;
	public float scaleDownTime = 0.5f;
	
	
	// Update is called once per frame
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
