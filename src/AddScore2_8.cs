/*
 * Counts collisions and decides how the level ends. "cub 1" hits destroy the crate, spawn the
 * three effect prefabs and raise tablica2 and yashikov. Character hits raise scor and tablica, and
 * Trava hits lower tablica and subtract scor from tablica3. Update checks scor against tablica for
 * GameOver. FixedUpdate checks ur8 against 9 for NextLevel, which loads scene index 27.
 */
using UnityEngine;

public class AddScore2_8 : MonoBehaviour {
	
	public GameObject Character;
	
	public GameObject ochko1;
	public GameObject explosion;
	
	public int tablica;
	public int tablica2;
	public int tablica3;
	public ParticleSystem booms;
	
	public int ur8;
	
	// Use this for initialization
	void Start () {
		
		Character = GameObject.Find("Character");
		
	}
	
	void FixedUpdate()
	{
		// The level needs ur8 of 10 or more. Counting from 0, that is the tenth "cub 1" crate.
		if(ur8 > 9)
		{
			NextLevel();
		}
	}
	// Update is called once per frame
	void Update () {
		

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
			Instantiate (explosion, transform.position, transform.rotation);
			Instantiate(booms, transform.position, transform.rotation);
			tablica2++;
			Character.GetComponent<Scores>().yashikov++;
			ur8 = Character.GetComponent<Scores>().yashikov;
        }
		if(coll.gameObject.name == "Character")
		{
		Character.GetComponent<Scores>().scor++;
		tablica += 1;
		// Adds scor after its increment, so three Character hits give tablica3 = 1 + 2 + 3 = 6.
		tablica3 += Character.GetComponent<Scores>().scor;
		}
	
	  else if(coll.gameObject.name == "Trava")
		{
			tablica -= 1;
			tablica3 -= Character.GetComponent<Scores>().scor;
		}
    }
	void GameOver()
	{
		// Only a score above the saved best replaces "tablica"; "tablica3" and "tablica2" are
		// written every time.
		if(Character.GetComponent<Scores>().scor > PlayerPrefs.GetInt("tablica"))
		{PlayerPrefs.SetInt ("tablica", Character.GetComponent<Scores>().scor);}
		
		Application.LoadLevel ("GameOver_lvl2_8");
		PlayerPrefs.SetInt ("tablica3", Character.GetComponent<Scores>().scor);
		PlayerPrefs.SetInt ("tablica2", tablica2);
		
		if(GUI.Button(new Rect(360, 20, 130, 30), "Select level"))
		{
			Application.LoadLevel(3);
		}
	}
	
	void NextLevel()
	{
		if(ur8>9)
		{
			Application.LoadLevel(27);
		}
		// Runs on every FixedUpdate step once past the threshold, rewriting the same keys until
		// the new scene takes over.
		PlayerPrefs.SetInt ("tablica3", Character.GetComponent<Scores>().scor);
		PlayerPrefs.SetInt ("tablica2", tablica2);
		PlayerPrefs.SetInt ("ur8", ur8);
	}
	
}
