using UnityEngine;

public class Spawner : MonoBehaviour {
	
	public GameObject[] enemies;		// Array of enemy prefabs.
	public float spawnTime = 5f;		// How long between each spawn.
	public float spawnDelay = 3f;		// How long before the first spawn.
	
	
	void Start () {
		// Start calling the Spawn function repeatedly after a delay .
		InvokeRepeating("Spawn", spawnDelay, spawnTime);
	}
	void Spawn ()
	{
		// Instantiate a random enemy.
		int enemyIndex = Random.Range(0, enemies.Length);
		Instantiate(enemies[enemyIndex], transform.position, transform.rotation);
	    
	    foreach(ParticleSystem pe in GetComponentsInChildren<ParticleSystem>()){
	      pe.Play();
	    }
	}
}
