/*
 * Spawns the equipped player prefab at this object's position and rotation during Awake.
 */
using UnityEngine;
[System.Serializable]
public class PlayerSpawn : MonoBehaviour {
	public  GameObject[] Player;
	public  int myIndex;
	
	public virtual void Awake () {
		// The saved Equiped value, 0 when unset, picks the prefab from Player.
		myIndex = PlayerPrefs.GetInt("Equiped");
		Instantiate(Player[myIndex], transform.position, transform.rotation);
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
