/*
 * Draws a win panel whose buttons load scene build index 37, return to scene 3, or quit. Awake
 * reads three PlayerPrefs scores once into the text meshes, and OnGUI shows them as three rows
 * under the buttons.
 */
using UnityEngine;

public class MenuScor5_11 : MonoBehaviour {
	
	AddScore AddScore2;
	public GUIStyle style;
	public GUIStyle style2;
	
	public TextMesh bScore = new TextMesh();
	public TextMesh bScoree = new TextMesh();
	public TextMesh bScoree2 = new TextMesh();
 	
	void Awake(){
		bScore.text =  " " + PlayerPrefs.GetInt("tablica");
		bScoree.text =  " " + PlayerPrefs.GetInt("tablica2");
		bScoree2.text =  " " + PlayerPrefs.GetInt("tablica3");
	}
	void Start () 
	{
	
	}
	void OnGUI () 
	{
		GUI.Box(new Rect(Screen.width /4 +100,Screen.height/2-130,240,170 ),"You win!",style2);
		
	if(GUI.Button(new Rect(Screen.width /4 +146,Screen.height/2 -100,150,40 ),"Next level?",style))
			{
				Application.LoadLevel(37);
			}
		// In every panel shown here, this button loads scene 3. Only the index behind "Next
		// level?" differs from one panel to the next.
		if(GUI.Button(new Rect(Screen.width /4 +160,Screen.height/2 -60,120,40 ),"Select level",style))
			{
				Application.LoadLevel(3);
			}
		if(GUI.Button(new Rect(Screen.width /4 +160,Screen.height/2 -20,120,40 ),"Exit",style))
			{
			    Application.Quit();
			}
		
		 if(GUI.Button(new Rect(Screen.width /4 +100,Screen.height/2 +40,240,40 ),"Record Touch the ball:"+bScore.text))
			{
			}
		 if(GUI.Button(new Rect(Screen.width /4 +100,Screen.height/2 +80,240,40 ),"Boxes destroyed:" + bScoree.text))
			{
			}
		if(GUI.Button(new Rect(Screen.width /4 +100,Screen.height/2 +120,240,40 ),"Touch ball:" + bScoree2.text))
			{
			} 
    }
}
