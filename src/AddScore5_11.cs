/*
 * Scores a level that has only "cub 1" crates. Each hit breaks one crate and raises yashikov,
 * which ur11 mirrors, and once ur11 passes 3, FixedUpdate loads level index 35. Character and
 * Trava hits move scor and the margin tablica, and Update ends the game when scor passes tablica.
 */
using UnityEngine;

public class AddScore5_11  : MonoBehaviour {
	public GameObject Character;
	public GameObject ochko1;
	public GameObject explosion;
	public int tablica;
	public int tablica2;
	public int tablica3;
	public ParticleSystem booms;
	public int ur11;
void Start () {
Character = GameObject.Find("Character");
}

void FixedUpdate () {
if (ur11 > 3) {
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
// Example: if yashikov starts at 0, the fourth "cub 1" hit sets ur11 to 4, and the next
// FixedUpdate sees 4 > 3 and calls NextLevel.
ur11 = Character.GetComponent<Scores>().yashikov;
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
}
void GameOver () {
if (Character.GetComponent<Scores>().scor > PlayerPrefs.GetInt("tablica")) {
PlayerPrefs.SetInt("tablica", Character.GetComponent<Scores>().scor);
}
Application.LoadLevel("GameOver_lvl5_11");
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("tablica4", Character.GetComponent<Scores>().yashikKamen);
if (GUI.Button(new Rect(360,20,130,30), "Select level")) {
Application.LoadLevel(3);
}
}

void NextLevel () {
if(ur11 > 3) {
Application.LoadLevel(35);
}
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("ur11", ur11);
}
}
