/*
 * Scores a level that has only "cub 1" crates. Each hit breaks one crate and raises yashikov,
 * which ur10 mirrors, and once ur10 passes 5, FixedUpdate loads level index 36. Character and
 * Trava hits move scor and the margin tablica, and Update ends the game when scor passes tablica.
 */
using UnityEngine;

public class AddScore4_110  : MonoBehaviour {
	public GameObject Character;
	public GameObject ochko1;
	public GameObject explosion;
	public int tablica;
	public int tablica2;

	public int tablica3;
	public ParticleSystem booms;
	public int ur10;
void Start () {
Character = GameObject.Find("Character");
}

void FixedUpdate () {
if (ur10 > 5) {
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
// ur10 takes yashikov alone, and yashikKamen is not added here.
ur10 = Character.GetComponent<Scores>().yashikov;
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



// PlayerPrefs.GetInt gives 0 for a missing key, so on the first finished run any positive scor is
// stored as the high score.
if (Character.GetComponent<Scores>().scor > PlayerPrefs.GetInt("tablica")) {
PlayerPrefs.SetInt("tablica", Character.GetComponent<Scores>().scor);
}
Application.LoadLevel("GameOver_lvl4_10");
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);
PlayerPrefs.SetInt("tablica4", Character.GetComponent<Scores>().yashikKamen);
if (GUI.Button(new Rect(360,20,130,30), "Select level")) {
Application.LoadLevel(3);
}
}

void NextLevel () {
if(ur10 > 5) {
Application.LoadLevel(36);
}
PlayerPrefs.SetInt("tablica3", Character.GetComponent<Scores>().scor);
PlayerPrefs.SetInt("tablica2", tablica2);

PlayerPrefs.SetInt("ur10", ur10);
}
}
