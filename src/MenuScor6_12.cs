/*
 * Shows the win screen after a level. Awake copies three saved PlayerPrefs counters into text
 * fields, and OnGUI draws a results box, three navigation buttons and three score lines built from
 * those texts.
 */
using UnityEngine;

public class MenuScor6_12 : MonoBehaviour {
	AddScore AddScore2;
	public GUIStyle style, style2;
	public TextMesh bScore = new TextMesh();
	public TextMesh bScoree = new TextMesh();
	public TextMesh bScoree2 = new TextMesh();
	void Awake()
	{
		// GetInt returns 0 for a missing key, so a fresh install shows " 0". The leading space
		// separates the number from each label.
		bScore.text = " " + PlayerPrefs.GetInt("tablica");
		bScoree.text = " " + PlayerPrefs.GetInt("tablica2");
		bScoree2.text = " " + PlayerPrefs.GetInt("tablica3");
		
	}
	void Start () {
		
	}
	void OnGUI() {
		// Every rectangle is placed relative to Screen.width/4+100. On an 800-pixel-wide screen
		// the box starts at x = 300.
		GUI.Box(new Rect(Screen.width/4+100, Screen.height/2-130, 240, 170), "You win!", style2);
		if (GUI.Button(new Rect(Screen.width/4+146, Screen.height/2-100, 150, 40), "Next level?", style)) 
		{
			Application.LoadLevel(39);
		}
		if (GUI.Button(new Rect(Screen.width/4+160, Screen.height/2-60, 120, 40), "Select level", style)) 
		{
			Application.LoadLevel(3);
		}
		if (GUI.Button(new Rect(Screen.width/4+160, Screen.height/2-20, 120, 40), "Exit", style)) 
		{
			Application.Quit();
		}
		// These three buttons have empty bodies, so they only display the saved values.
		if(GUI.Button(new Rect(Screen.width/4+100, Screen.height/2+40, 240, 40), "Record Touch the ball:" + bScore.text)) 
		{}
		if(GUI.Button(new Rect(Screen.width/4+100, Screen.height/2+80, 240, 40), "Boxes destroyed:" + bScoree.text))
		{}
		if(GUI.Button(new Rect(Screen.width/4+100, Screen.height/2+120, 240, 40), "Touch ball:" + bScoree2.text))
		{}
	}
}
