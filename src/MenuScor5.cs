/*
 * Shows a win panel with buttons to scene build index 14, back to scene 3, or quit. Three score
 * rows sit beneath them, with text copied from PlayerPrefs once in Awake and redrawn by OnGUI on
 * every GUI event.
 */
using UnityEngine;

public class MenuScor5 : MonoBehaviour {
	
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
				Application.LoadLevel(14);
			}
		if(GUI.Button(new Rect(Screen.width /4 +160,Screen.height/2 -60,120,40 ),"Select level",style))
			{
				Application.LoadLevel(3);
			}
		// Application.Quit closes a built player but has no effect in the editor. This button can
		// only be checked in a build.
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
