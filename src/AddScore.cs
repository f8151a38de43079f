/*
 * Keeps a per-level tally from 2D collisions and decides when the level ends. Collisions are
 * sorted by the other object's name. They update counters here and the scor and yashikov values on
 * the Scores component of the object named "Character", which Start looks up. Update calls
 * GameOver once scor passes tablica. FixedUpdate calls NextLevel once ur1 passes 5. Both write
 * their results to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddScore : MonoBehaviour {

	public GameObject Character;
	
	public LayerMask mask =1;
	
	public ParticleSystem booms;
	public GameObject explosion;
	
	public GameObject ochko1;
	public GameObject ochko2;
	
	public int tablica;
	public int tablica2;
	public int tablica3;
	public int tablica4;
	public int ur1;
	/// <summary>
	/// Counts hits per "cub 2" object, so each one survives its first hit and is destroyed on its
	/// second.
	/// </summary>
	Dictionary<GameObject, int> stoneHits = new Dictionary<GameObject, int>();
	
	// Use this for initialization
	void Start () {
		Character = GameObject.Find("Character");
		
	}
	
	void FixedUpdate()
	{
		if(ur1>5 )
		{
			NextLevel();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Both counters rise on a Character hit, but only tablica falls on a Trava hit. If they
		// start equal, a Character hit followed by a Trava hit gives scor 1 against tablica 0, and
		// the game ends.
		if(Character.GetComponent<Scores>().scor > tablica)
		{
			GameOver();
		}
		
	}
	
	void OnCollisionEnter2D (Collision2D coll)
   
 
    {
        
        
		 if(coll.gameObject.name == "cub 1")
        {
			Destroy(coll.gameObject);
			Instantiate(ochko1, transform.position, transform.rotation);
			Instantiate(booms, transform.position, transform.rotation);
			Instantiate (explosion, transform.position, transform.rotation);
			tablica2++;
			Character.GetComponent<Scores>().yashikov++;
			// ur1 copies yashikov only here, so the yashikov increments from "cub 2" hits count
			// toward the goal only after the next "cub 1" hit.
			ur1 = Character.GetComponent<Scores>().yashikov;
        }
		
		if(coll.gameObject.name == "Character")
		{
			Character.GetComponent<Scores>().scor++;
			tablica += 1;
			tablica3 += Character.GetComponent<Scores>().scor;
		}
	
	   else if(coll.gameObject.name == "Trava")
		{
			tablica -= 1;
			tablica3 -= Character.GetComponent<Scores>().scor;
		}
		
	
		if(coll.gameObject.name == "cub 2")
        {
	
		
			// TryGetValue leaves tablica4 at 0 for an unseen object, so the first hit stores 1 and
			// the second stores 2 and destroys it.
			stoneHits.TryGetValue(coll.gameObject, out tablica4);
			tablica4 += 1;
			stoneHits[coll.gameObject] = tablica4;
			if(tablica4 > 1)
			{
				Destroy(coll.gameObject);
			}
			Character.GetComponent<Scores>().yashikov++;

			Instantiate(ochko2, transform.position, transform.rotation);
			Instantiate(booms, transform.position, transform.rotation);
			Instantiate (explosion, transform.position, transform.rotation);
        }
    }
	void GameOver()
	{
		// GetInt returns 0 for a missing key, so the first positive score becomes the stored best.
		if(Character.GetComponent<Scores>().scor > PlayerPrefs.GetInt("tablica"))
		{PlayerPrefs.SetInt ("tablica", Character.GetComponent<Scores>().scor);}
		
		Application.LoadLevel ("GameOver_lvl1");
		PlayerPrefs.SetInt ("tablica3", Character.GetComponent<Scores>().scor);
		PlayerPrefs.SetInt ("tablica2", tablica2);
		
	}
	
	void NextLevel()
	{
		if(ur1>5)
		{
			Application.LoadLevel(9);
		}
		PlayerPrefs.SetInt ("tablica3", Character.GetComponent<Scores>().scor);
		PlayerPrefs.SetInt ("tablica2", tablica2);
		PlayerPrefs.SetInt ("ur1", ur1);
	}
	
}
