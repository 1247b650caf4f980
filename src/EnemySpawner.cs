/*
 * Spawns waves of random enemy prefabs at random spawn points and destroys itself once its wave
 * count is used up. Start hides the listed renderers and runs one wave. Later waves run only while
 * the player stays in the trigger: a new Spawn starts every physics step there, and the wait flag
 * makes all but one of them exit at once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EnemySpawner : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField] public UnityEngine.Transform[] spawnPoints;
	[UnityEngine.SerializeField] public UnityEngine.GameObject[] enemyPrefabs;
	[UnityEngine.SerializeField] public int amountEnemies;
	[UnityEngine.SerializeField] public int yieldTimeMin;
	[UnityEngine.SerializeField] public int yieldTimeMax;
	[UnityEngine.SerializeField] public int enemiesToSpawnAtTheSameTime;
	/// <summary>
	/// True while a wave is waiting or spawning; it is set and cleared only in Spawn.
	/// </summary>
	private bool wait;
	[UnityEngine.SerializeField] public UnityEngine.MeshRenderer[] disableRenderers;
	
	public EnemySpawner()
	{
		amountEnemies = 20;
		yieldTimeMin = 2;
		yieldTimeMax = 5;
		enemiesToSpawnAtTheSameTime = 1;
	}
	
	public virtual void Start()
	{
		for (int i = 0; this.disableRenderers.Length > i; i++)
		{
			this.disableRenderers[i].enabled = false;
		}
		StartCoroutine_Auto(Spawn());
	}
	
	public virtual void OnTriggerStay(UnityEngine.Collider other)
	{
		if (other.CompareTag("Player"))
		{
			StartCoroutine_Auto(Spawn());
		}
	}
	
	public virtual System.Collections.IEnumerator Spawn()
	{
		if (this.wait)
		{
			yield break;
		}
		if (this.amountEnemies > 0)
		{
			this.wait = true;
			// The int overload excludes the max, so with 2 and 5 the delay is 2, 3 or 4 whole
			// seconds.
			yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(this.yieldTimeMin, this.yieldTimeMax));
			for (int i = 0; i < this.enemiesToSpawnAtTheSameTime; i++)
			{
				UnityEngine.GameObject enemyToSpawn = this.enemyPrefabs[UnityEngine.Random.Range(0, this.enemyPrefabs.Length)];
				UnityEngine.Transform spawnPoint = this.spawnPoints[UnityEngine.Random.Range(0, this.spawnPoints.Length)];
				UnityEngine.Object.Instantiate(enemyToSpawn, spawnPoint.position, spawnPoint.rotation);
			}
			// Counts waves, not enemies: 20 waves of 3 make 60 enemies.
			this.amountEnemies--;
			this.wait = false;
		}
		else
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
}
