/*
 * Renders a win panel with buttons to scene build index 22, scene 3, or quit. Awake reads four
 * PlayerPrefs keys once. The "Boxes destroyed" row shows the sum of two of them, and the other
 * rows show one key each.
 */
using UnityEngine;

public class MenuScor6 : MonoBehaviour {
	
	AddScore AddScore2;
	public GUIStyle style;
	public GUIStyle style2;
	
	public TextMesh bScore = new TextMesh();
	public TextMesh bScoree = new TextMesh();
	public TextMesh bScoree2 = new TextMesh();
	public TextMesh bScoree3 = new TextMesh();
 	
	void Awake(){
		bScore.text =  " " + PlayerPrefs.GetInt("tablica");
		// The parentheses force integer addition before concatenation. With 4 and 6 stored the row
		// shows " 10", but without them the numbers would be joined as text and the row would show
		// " 46".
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
				Application.LoadLevel(22);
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
