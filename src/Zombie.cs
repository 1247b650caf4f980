/*
 * Chases the Player-tagged object through its NavMeshAgent and turns to face it on the horizontal
 * plane at each physics step. Within 2 units it plays a random attack animation and sound, at most
 * once per attackRepeatTime seconds, then queues idle. Farther away it plays the walk animation
 * chosen in Start.
 */
using UnityEngine;

[System.Serializable]
public class Zombie : MonoBehaviour
{
	public Transform m_Player;

	public int rotationSpeed = 3;

	public GameObject ZombieGO;

	public float attackRepeatTime = 1.5f;

	private float attackTime;
	
	public AudioClip[] attack;

	public string[] WalkAnim;

	public string[] AttackAnim;

	public string IdleAnim = "Idle";

	public bool running = false;

	public int rand;

	public virtual void Start()
	{
		rand = Random.Range(0, WalkAnim.Length);
		// Only walk animation index 1 slows the agent to 1.6, and only when running is false.
		if (rand == 1 && !running)
		{
			GetComponent<NavMeshAgent>().speed = 1.6f;
		}
		m_Player = GameObject.FindWithTag("Player").transform;
	}
	
	public virtual void FixedUpdate()
	{
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(m_Player.position - transform.position), rotationSpeed * Time.deltaTime);
		// Keeps only the yaw so the object never tilts toward a player standing above or below it.
		transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
		GetComponent<NavMeshAgent>().destination = m_Player.position;
		if (GetComponent<NavMeshAgent>().remainingDistance < 2 && Time.time > attackTime)
		{
			ZombieGO.animation.CrossFadeQueued(AttackAnim[Random.Range(0, AttackAnim.Length)]);
			// The next attack waits attackRepeatTime; at 1.5, an attack at 10 seconds allows the
			// next from 11.5.
			attackTime = Time.time + attackRepeatTime;
			audio.PlayOneShot(attack[Random.Range(0, attack.Length)], 2f / audio.volume);
			ZombieGO.animation.CrossFadeQueued(IdleAnim);
		}
		else if (GetComponent<NavMeshAgent>().remainingDistance > 2)
		{
			ZombieGO.animation.Play(WalkAnim[rand]);
		}
	}
	
	public virtual void Main()
	{
	}
}
