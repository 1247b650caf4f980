using UnityEngine;

[System.Serializable]
public class AdManager : MonoBehaviour
{
 
	// Use this for initialization
	public virtual void  Start (){
		// Asks AdBuddiz for an ad once, when this component starts.
		AdBuddizBinding.showAd();
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void  Main (){
	}
}
