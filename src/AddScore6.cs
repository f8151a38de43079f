/*
 * Scores one level from the collisions of the object it sits on. Plain "cub 1" crates break on one
 * hit and stone "cub 2" crates on their second, and both kinds feed ur6. Once ur6 passes 15,
 * FixedUpdate loads level index 15. "Character" hits raise scor and the margin tablica, "Trava"
 * hits lower tablica, and Update ends the game when scor passes tablica. Each exit writes the
 * tallies to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddScore6  : MonoBehaviour {
	public GameObject Character;
	public GameObject ochko1;
	public GameObject explosion;
	public int tablica;
	public int tablica2;
	public int tablica4;

	public int tablica5;
	public int tablica3;
	public ParticleSystem booms;
	public int ur6;
	public GameObject ochko2;
	/// <summary>
	/// One entry per "cub 2" crate, keyed by its GameObject, so alternating between two stone
	/// crates never mixes their counts.
	/// </summary>
	Dictionary<GameObject, int> stoneHits = new Dictionary<GameObject, int>();
void Start () {
Character = GameObject.Find("Character");
}

void FixedUpdate () {
if (ur6 > 15) {
NextLevel();
}
}
void Update () {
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
// Each "cub 2" hit adds 2 to yashikKamen, so one stone crate hit twice weighs as much as four
// plain crates toward the 16 needed to pass 15.
ur6 = Character.GetComponent<Scores>().yashikov + Character.GetComponent<Scores>().yashikKamen;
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
stoneHits.TryGetValue(coll.gameObject, out tablica4);
tablica4++;
stoneHits[coll.gameObject] = tablica4;
// On the first hit the crate stays but still spawns its effects and scores; only the second hit
// removes it.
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
Application.LoadLevel("GameOver_lvl6");
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("tablica4", Character.GetComponent<Scores>().yashikKamen);
}
void NextLevel () {
if(ur6 > 15) {
Application.LoadLevel(15);
}
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("tablica4", Character.GetComponent<Scores>().yashikKamen);
PlayerPrefs.SetInt("ur6", ur6);
}
}
