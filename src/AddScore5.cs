/*
 * Scores a level with both crate kinds from the collisions of the object it sits on. "cub 1" hits
 * break the crate, raise yashikov and recompute ur5 as yashikov plus yashikKamen. "cub 2" hits add
 * 2 to yashikKamen and break the crate on its second hit. Character and Trava hits move scor and
 * the margin tablica, Update ends the game when scor passes tablica, and FixedUpdate loads level
 * index 11 once ur5 passes 7.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddScore5 : MonoBehaviour {
	public GameObject Character;
	public GameObject ochko1;
	public GameObject explosion;
	public int tablica;
	public int tablica2;
	public int tablica3;
	public ParticleSystem booms;
	public int ur5;
	public GameObject ochko2;
	public int tablica4;
	Dictionary<GameObject, int> stoneHits = new Dictionary<GameObject, int>();

void Start () {
Character = GameObject.Find("Character");
}

void FixedUpdate () {
if (ur5 > 7) {
NextLevel();
}
}
void Update () {
if (Character.GetComponent<Scores>().scor > tablica) {
GameOver();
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
// Example: 3 plain crates and one stone crate hit twice give yashikov 3 and yashikKamen 4, so ur5
// becomes 7, one short of the exit. The next "cub 1" hit makes it 8 and ends the level.
ur5 = Character.GetComponent<Scores>().yashikov + Character.GetComponent<Scores>().yashikKamen;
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
// tablica4 is this crate's own hit count, so each stone crate is destroyed on its second hit.
if (tablica4 > 1) {
Destroy(coll.gameObject);
}
Instantiate(ochko2, transform.position, transform.rotation);
Instantiate(booms, transform.position, transform.rotation);
Instantiate(explosion, transform.position, transform.rotation);
Character.GetComponent<Scores>().yashikKamen += 2;
}
}
void GameOver () {
// Only a scor above the stored "tablica" value replaces it, so that key keeps the best score
// across runs.
if (Character.GetComponent<Scores>().scor > PlayerPrefs.GetInt("tablica")) {
PlayerPrefs.SetInt("tablica", Character.GetComponent<Scores>().scor);
}
Application.LoadLevel("GameOver_lvl5");
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("tablica4", Character.GetComponent<Scores>().yashikKamen);
}
void NextLevel () {
if(ur5 > 7) {
Application.LoadLevel(11);
}
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("ur5", ur5);
}
}
