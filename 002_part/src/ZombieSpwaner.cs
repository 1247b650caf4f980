using UnityEngine;

[System.Serializable]
public class ZombieSpwaner : MonoBehaviour
{
	public GameObject[] Zombie;

	public Transform[] SpawnPoints;

	/// <summary>
	/// Shared by all spawners. Setting it to 1 asks for one extra zombie.
	/// </summary>
	[System.NonSerialized]
	public static int count;
	
	static ZombieSpwaner()
	{
	}
	
	public virtual void Start()
	{
		Spawn();
	}
	
	public virtual void Update()
	{
		// The first spawner to update spawns and resets the count, so each request yields one
		// zombie.
		if (count == 1)
		{
			Spawn2();
			count = 0;
		}
	}
	
	public virtual void Spawn()
	{
		// Places one random zombie prefab at every spawn point.
		for (int i = 0; i < ((System.Array)SpawnPoints).Length; i++)
		{
			Transform transform = SpawnPoints[i];
			GameObject original = this.Zombie[Random.Range(0, ((System.Array)this.Zombie).Length)];
			Object.Instantiate(original, transform.position, transform.rotation);
		}
	}
	
	public virtual void Spawn2()
	{
		Transform transform = SpawnPoints[Random.Range(0, ((System.Array)SpawnPoints).Length)];
		GameObject original = this.Zombie[Random.Range(0, ((System.Array)this.Zombie).Length)];
		Object.Instantiate(original, transform.position, transform.rotation);
	}
	
	public virtual void Main()
	{
	}
}
