using UnityEngine;
 
 [System.Serializable]
public class DragPanel : MonoBehaviour
{
 
	public GameObject bl;
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void  OnClick (){
	
	// Asks bl to run its Fwd handler on each NGUI click.
	bl.SendMessage("Fwd");
	Debug.Log("Clicked");
	
 
	}
	
	public virtual void  Main (){
	}
}
