/*
 * Draws a win panel with buttons to scene build index 7, scene 3, or quit. Awake reads four
 * PlayerPrefs keys once. The "Boxes destroyed" row shows the sum of two of them, and the other two
 * rows show one key each.
 */
using UnityEngine;

public class MenuScor4 : MonoBehaviour {
	
	AddScore AddScore2;
	public GUIStyle style;
	public GUIStyle style2;
	
	public TextMesh bScore = new TextMesh();
	public TextMesh bScoree = new TextMesh();
	public TextMesh bScoree2 = new TextMesh();
	public TextMesh bScoree3 = new TextMesh();
 	
	void Awake(){
		bScore.text =  " " + PlayerPrefs.GetInt("tablica");
		// The inner parentheses make the two values add as integers before the string
		// concatenation. With 5 and 3 stored the row reads " 8". Without the parentheses the
		// numbers would be concatenated as text and the row would read " 53".
		bScoree.text =  " " + (PlayerPrefs.GetInt("tablica2")+PlayerPrefs.GetInt("tablica4"));
		bScoree2.text =  " " + (PlayerPrefs.GetInt("tablica3"));
		bScoree3.text =  " " + (PlayerPrefs.GetInt("tablica4"));
	}
	void Start () 
	{
	
	}
	void OnGUI () 
	{
		GUI.Box(new Rect(Screen.width /4 +100,Screen.height/2-130,240,170 ),"You win!",style2);
		
			if(GUI.Button(new Rect(Screen.width /4 +146,Screen.height/2 -100,150,40 ),"Next level?",style))
			{
				Application.LoadLevel(7);
			}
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
