using UnityEngine;

public class Bomb : MonoBehaviour {
	
	public float bombRadius = 10f;		// Enemies within this distance are hurt.
	public GameObject explosion;		// Prefab of the explosion effect.
	
	public void Explode()
	{
		Instantiate(explosion, transform.position, transform.rotation);
		
		foreach(GameObject en in GameObject.FindGameObjectsWithTag("Enemy"))
		{
			if((en.transform.position - transform.position).magnitude <= bombRadius)
			{
				en.GetComponent<Enemy>().Hurt();
			}
		}
	}
}
