/*
 * Draws a game-over panel for the scene. Awake turns four PlayerPrefs integers into text once, and
 * each OnGUI pass lays out a titled box, Restart (build index 14), Select level (index 3) and
 * Exit, plus three score rows that only display values.
 */
using UnityEngine;

public class Menu5_lvl6 : MonoBehaviour
{
	private AddScore AddScore2;
	public GUIStyle style;
	public GUIStyle style2;
	public TextMesh bScore = new TextMesh();
	public TextMesh bScoree = new TextMesh();
	public TextMesh bScoree2 = new TextMesh();
	public TextMesh bScoree3 = new TextMesh();
	
	void Awake()
	{
		bScore.text = " " + PlayerPrefs.GetInt("tablica");
		bScoree.text = " " + (PlayerPrefs.GetInt("tablica2")+PlayerPrefs.GetInt("tablica4"));
		bScoree2.text = " " + PlayerPrefs.GetInt("tablica3");
		bScoree3.text = " " + PlayerPrefs.GetInt("tablica4");
	}
	
	void Start()
	{
		
	}
	
	void OnGUI()
	{
		GUI.Box(new Rect(Screen.width / 2 - 110, Screen.height / 2 - 130, 240, 170), "Game over!",style2);
		// The button column starts at a quarter of the width plus 160, not at the box centre. On
		// an 800-wide screen it spans x 360 to 480, inside the box's 290 to 530.
		if (GUI.Button(new Rect(Screen.width / 4 + 160, Screen.height / 2 - 100, 120, 40), "Restart?", style))
		{
			Application.LoadLevel(14);
		}
		if (GUI.Button(new Rect(Screen.width / 4 + 160, Screen.height / 2 - 60, 120, 40), "Select level", style))
		{
			Application.LoadLevel(3);
		}
		if (GUI.Button(new Rect(Screen.width / 4 + 160, Screen.height / 2 - 20, 120, 40), "Exit", style))
		{
			Application.Quit();
		}
		if (GUI.Button(new Rect(Screen.width / 4 + 100, Screen.height / 2 + 40, 240, 40), "Record Touch the ball:" + bScore.text))
		{
		}
		if (GUI.Button(new Rect(Screen.width / 4 + 100, Screen.height / 2 + 80, 240, 40), "Boxes destroyed:" + bScoree.text))
		{
		}
		if (GUI.Button(new Rect(Screen.width / 4 + 100, Screen.height / 2 + 120, 240, 40), "Touch ball:" + bScoree2.text))
		{
		}
	}
}
