using UnityEngine;

public class Enemy : MonoBehaviour {
	
	public int HP = 2;					// How many hits the enemy takes before it dies.
	public int score = 100;				// The points it adds to the Score when it dies.
	
	public void Hurt()
	{
		HP--;
		if(HP <= 0)
		{
			GameObject.Find("Score").GetComponent<Score>().score += score;
			Destroy(gameObject);
		}
	}
}
