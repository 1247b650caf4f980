/*
 * Steers this object's NavMeshAgent toward the object tagged Player, re-aiming every frame.
 */
using UnityEngine;

public class AgentFollow : MonoBehaviour
{
	public Transform m_Player;
	
	void Start () {
		m_Player = GameObject.FindWithTag("Player").transform;
	}
	
	void Update ()
	{
		GetComponent<NavMeshAgent>().destination = m_Player.position;
	}

	void FullDistance()
	{
		// The agent then stops once within 18 units of the player.
		GetComponent<NavMeshAgent> ().stoppingDistance = 18;
	}
}
