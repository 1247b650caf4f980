using UnityEngine;
 
 [System.Serializable]
public class DoDamage : MonoBehaviour
{
 
 	public  Transform m_Player;

	
	// Use this for initialization
	public virtual void  Start (){
		// Needs an object tagged Player to exist when Start runs.
		m_Player = GameObject.FindWithTag("Player").transform;
 	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
 
	}
	
 
	public virtual void  Hit (){
		// Sends a fixed damage of 2 to the player.
		m_Player.SendMessage("Hit", 2);
	}
	
	public virtual void  Main (){
	}
}
