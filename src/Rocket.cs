using UnityEngine;

public class Rocket : MonoBehaviour {
	
	public GameObject explosion;			// Prefab of explosion effect.

	
	// Use this for initialization
	void Start () {
		// Destroy the rocket after 2 seconds if it hasn't already hit something. No point in leaving it around to drain resources.
		Destroy(gameObject, 2);
	}


	/// <summary>
	/// Each explosion gets a random z rotation so repeated blasts do not look identical.
	/// </summary>
	void OnExplode()
	{
		// Create a quaternion with a random rotation in the z-axis.
		Quaternion randomRotation = Quaternion.Euler(0f, 0f, Random.Range(0f, 360f));
		
		// Instantiate the explosion where the rocket is with the random rotation.
		Instantiate(explosion, transform.position, randomRotation);
	}
	
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.tag == "Enemy") 
		{
			col.gameObject.GetComponent<Enemy>().Hurt();
			OnExplode ();
			
		    // Destroy the rocket.
		    Destroy(gameObject);

		}
		
		// If it hits a bomb pickup...
        else if (col.tag == "BombPickup") {
            // ... then explode it.
            col.gameObject.GetComponent<Bomb>().Explode();
            // Removes the whole pickup hierarchy, not just the object that owns the collider.
            Destroy(col.transform.root.gameObject);

            //destroy the rocket.
            Destroy(gameObject);
        }   
		
		// Otherwise if it hits anything but the player...
		else if(col.gameObject.tag != "Player")
		{
			// Player colliders are skipped, so a rocket overlapping the player keeps flying.
			OnExplode ();
			Destroy(gameObject);
		}
	}
}
