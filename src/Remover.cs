using UnityEngine;
using System.Collections;

public class Remover : MonoBehaviour {
	public GameObject splash;				// Reference to the particle system that forms the splash when the player or enemies fall in the water.

	/// <summary>
	/// Anything entering this trigger is destroyed, but only the player also triggers a reload.
	/// </summary>
	void OnTriggerEnter2D (Collider2D col)
	{
		// If the colliding gameobject is the player...
		if(col.gameObject.tag == "Player")
		{		
			// ... stop the camera following.
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFollow>().enabled = false;

			// Ensure that the health bar is disabled.
			if(GameObject.FindGameObjectWithTag("HealthBar").activeSelf)
			{
				GameObject.FindGameObjectWithTag("HealthBar").SetActive(false);
			}
			
			// Instantiate the splash where the player falls in.
			Instantiate(splash, col.transform.position, transform.rotation);
			
			// Destroy the player.  The GameOverGUI will take care of the rest.
			Destroy(col.gameObject);	

			// Kick off the reload of the level... quickly.
			StartCoroutine("ReloadGame");
		}
		else
		{
			// If it's another type of character, instantiate the splash and destroy the character.
			Instantiate(splash, col.transform.position, transform.rotation);
			Destroy (col.gameObject);	
		}
	}
	
	
	/// <summary>
	/// WaitForSeconds follows Time.timeScale, so pausing also holds back the reload.
	/// </summary>
	IEnumerator ReloadGame()
	{
		// Wait two seconds and then reload the level.
		yield return new WaitForSeconds(2f);
		// Reloads the current level by index, so all scene state starts over.
		Application.LoadLevel(Application.loadedLevel);
	}
	
}
