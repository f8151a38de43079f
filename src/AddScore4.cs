/*
 * Scores one level from the collisions of the object it sits on. "cub 1" crates break on one hit
 * and "cub 2" crates on their second; "Character" hits raise both the shared scor on the
 * Character's Scores component and the local margin tablica, while "Trava" hits lower only
 * tablica. Update ends the game once scor passes tablica, and FixedUpdate loads level index 12
 * once crate totals push ur4 past 11. Each exit saves the tallies to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddScore4  : MonoBehaviour {
	public GameObject Character;
	public GameObject ochko1;
	public GameObject explosion;
	public int tablica;
	public int tablica2;
	public int tablica4;

	public int tablica5;
	public int tablica3;
	public ParticleSystem booms;
	public int ur4;
	public GameObject ochko2;
	/// <summary>
	/// Hit counts per "cub 2" crate, keyed by the crate object, so several stone crates each keep
	/// their own count.
	/// </summary>
	Dictionary<GameObject, int> stoneHits = new Dictionary<GameObject, int>();
void Start () {
Character = GameObject.Find("Character");
}

void FixedUpdate () {
if (ur4 > 11) {
NextLevel();
}
}
void Update () {
// Example: with scor and tablica both at 0, a Character hit makes them 1 and 1, then a Trava hit
// drops tablica to 0, so 1 > 0 ends the game.
if (Character.GetComponent<Scores>().scor > tablica) {
GameOver();
}
// tablica4 holds the hits of the stone crate hit last; each hit reads its own crate's count back,
// so this reset does not carry over to another crate.
if (tablica4 > 1) {
Ochki2();
}
}
void OnCollisionEnter2D (Collision2D coll) {
if (coll.gameObject.name == "cub 1") {
Destroy(coll.gameObject);
Instantiate(ochko1, transform.position, transform.rotation);
Instantiate(explosion, transform.position, transform.rotation);
Instantiate(booms, transform.position, transform.rotation);

tablica2++;


Character.GetComponent<Scores>().yashikov++;
// Stone crates add 2 to yashikKamen, but ur4 only takes that in here, at the next "cub 1" hit.
ur4 = Character.GetComponent<Scores>().yashikov + Character.GetComponent<Scores>().yashikKamen;
}
if (coll.gameObject.name == "Character") {
Character.GetComponent<Scores>().scor++;
tablica += 1;

tablica3 += Character.GetComponent<Scores>().scor;
}
else 
if (coll.gameObject.name == "Trava") {
tablica -= 1;
tablica3 -= Character.GetComponent<Scores>().scor;
}
if (coll.gameObject.name == "cub 2") {
// TryGetValue leaves tablica4 at 0 for an unseen crate, so the first hit stores 1 and the second
// stores 2.
stoneHits.TryGetValue(coll.gameObject, out tablica4);
tablica4++;
stoneHits[coll.gameObject] = tablica4;
// The first hit on a "cub 2" crate only counts; it is destroyed when its own count reaches 2.
if (tablica4 > 1) {
Destroy(coll.gameObject);
}
Instantiate(ochko2, transform.position, transform.rotation);
Instantiate(booms, transform.position, transform.rotation);
Instantiate(explosion, transform.position, transform.rotation);
Character.GetComponent<Scores>().yashikKamen += 2;
}
}
void Ochki2 () {
tablica4 = 0;
}
void GameOver () {


if (Character.GetComponent<Scores>().scor > PlayerPrefs.GetInt("tablica")) {
PlayerPrefs.SetInt("tablica", Character.GetComponent<Scores>().scor);
}

Application.LoadLevel("GameOver_lvl4");
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("tablica4", Character.GetComponent<Scores>().yashikKamen);
}
void NextLevel () {
if(ur4 > 11) {
Application.LoadLevel(12);
}
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("tablica4", Character.GetComponent<Scores>().yashikKamen);
PlayerPrefs.SetInt("ur4", ur4);
}
}
