/*
 * Level-select screen for the first set of levels. OnGUI draws main-menu and exit buttons and
 * removes each lock overlay whose saved progress key passes its threshold. Update turns touches on
 * level textures into scene loads. Both methods read the same ur1–ur5 PlayerPrefs keys.
 */
using UnityEngine;

public class MenuUroven : MonoBehaviour {
	public Texture2D closed, closed2, closed3, closed4, closed5, closed6;
	public GUITexture level1,level2,level3,level4,level5,level6, levelnext_12;
	GUITexture level01, level02, level03, level04, level05, level06, levelnext_012;
	AddScore AddScore2;
	AddScore AddScore1;
	
	public GameObject UROVENOBJECT;
	
	
	
	void Start () {
		
	}
	
	void OnGUI() {
		if (GUI.Button(new Rect(Screen.width/2-150, 5, 130, 30), "Main menu")) 
		{
			Application.LoadLevel(0);
		}
		if(GUI.Button(new Rect(Screen.width/2+20, 5, 130, 30), "Exit"))
		{
			Application.Quit();
		}
		// Thresholds are strict: ur1 of 6 removes lvl2destroy, while 5 keeps it. Missing keys read
		// as 0, so every overlay stays on a fresh install.
		if(PlayerPrefs.GetInt("ur1")>5)
		{
			Destroy(GameObject.Find("lvl2destroy"));
		}
		if(PlayerPrefs.GetInt("ur2")>7)
		{
			Destroy(GameObject.Find("lvl3destroy"));
		}
		if(PlayerPrefs.GetInt("ur3")>9)
		{
			Destroy(GameObject.Find("lvl4destroy"));
		}
		if(PlayerPrefs.GetInt("ur4")>11)
		{
			Destroy(GameObject.Find("lvl5destroy"));
		
			// Because this check is nested, lvl6destroy is removed only when ur4 also exceeds 11.
			if(PlayerPrefs.GetInt("ur5")>7)
			{
				Destroy(GameObject.Find("lvl6destroy"));
			}
		}
	}
	
	void Update()
	{
		if(Input.touches.Length <= 0)
		{
		
		} 
		else 
		{
			// Each active touch is tested against every level texture. A touch on a gated texture
			// whose key is below its threshold loads nothing.
			for( int x=0; x< Input.touchCount; x++ ){
				// Unlike the other textures, level1 loads on any touch phase, not only on Began.
				if(level1.HitTest(Input.GetTouch(x).position) && Input.touchCount>0)
				{
						
					Application.LoadLevel(1);
				}
				
				if(level2.HitTest(Input.GetTouch(x).position) && (PlayerPrefs.GetInt("ur1")>5) && Input.touchCount>0)
				{
					if(Input.GetTouch(x).phase == TouchPhase.Began) 
					{
						Application.LoadLevel(4);
					}
				}
				if(PlayerPrefs.GetInt("ur2")>7)
				{
					if(level3.HitTest(Input.GetTouch(x).position) && Input.touchCount>0)
					{
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(5);
						}
					}
				}
						
				if(level4.HitTest(Input.GetTouch(x).position) && (PlayerPrefs.GetInt("ur3")>9)&& Input.touchCount>0 )
				{
					if(Input.GetTouch(x).phase == TouchPhase.Began) 
					{
						Application.LoadLevel(6);
					}
				}
				if(level5.HitTest(Input.GetTouch(x).position) && (PlayerPrefs.GetInt("ur4")>11) && Input.touchCount>0 )
				{
					if(Input.GetTouch(x).phase == TouchPhase.Began) 
					{
						Application.LoadLevel(7);
					}
				}
				if(PlayerPrefs.GetInt("ur5")>7)
				{
					if(level6.HitTest(Input.GetTouch(x).position) && Input.touchCount>0)
					{
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(14);
						}
					}
				}
				// levelnext_12 has no progress gate and leads to scene 21.
				if(levelnext_12.HitTest(Input.GetTouch(x).position) && Input.touchCount>0 )
				{
					if(Input.GetTouch(x).phase == TouchPhase.Began) 
					{
						Application.LoadLevel(21);
					}
				}
				}
			}
		}
}
