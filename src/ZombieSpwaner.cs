using UnityEngine;

[System.Serializable]
public class ZombieSpwaner : MonoBehaviour
{
	public GameObject[] Zombie;

	public Transform[] SpawnPoints;

	/// <summary>
	/// Shared by all spawners. Each kill adds 1, asking for one extra zombie.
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
		// The first spawner to update spawns one and lowers the count, so each request yields one
		// zombie.
		if (count > 0)
		{
			Spawn2();
			count--;
		}
	}
	
	public virtual void Spawn()
	{
		// Places one random zombie prefab at every spawn point.
		for (int i = 0; i < SpawnPoints.Length; i++)
		{
			Transform spawnPoint = SpawnPoints[i];
			GameObject prefab = this.Zombie[Random.Range(0, this.Zombie.Length)];
			Object.Instantiate(prefab, spawnPoint.position, spawnPoint.rotation);
		}
	}
	
	public virtual void Spawn2()
	{
		Transform spawnPoint = SpawnPoints[Random.Range(0, SpawnPoints.Length)];
		GameObject prefab = this.Zombie[Random.Range(0, this.Zombie.Length)];
		Object.Instantiate(prefab, spawnPoint.position, spawnPoint.rotation);
	}
	
	public virtual void Main()
	{
	}
}
