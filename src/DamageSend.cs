using UnityEngine;
 
 [System.Serializable]
public class DamageSend : MonoBehaviour
{
 public GameObject Obj;

	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){

	
	
	}
	
	public virtual void  Hit (float damage){
     	// Passes the damage amount unchanged to Obj's Hit handlers.
     	Obj.SendMessage("Hit", damage);    
 
	}
	
	public virtual void  Main (){
	}
}
