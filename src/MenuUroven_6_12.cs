/*
 * Level-select screen for the second set of levels. OnGUI draws main-menu and exit buttons and
 * removes the lock overlays lvl7destroy through lvl13destroy as the PlayerPrefs keys ur6 through
 * ur12 pass their thresholds. Update turns touches that begin on an unlocked level texture into
 * scene loads. level7 has no gate and returns to scene 3.
 */
using UnityEngine;

public class MenuUroven_6_12 : MonoBehaviour {
	public Texture2D closed, closed2, closed3, closed4, closed5, closed6;
	public GUITexture level1,level2,level3,level4,level5,level6,level7;
	GUITexture level01, level02, level03, level04, level05, level06, level07;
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
		
		if(PlayerPrefs.GetInt("ur6")>15)
		{
			Destroy(GameObject.Find("lvl7destroy"));
		}
		if(PlayerPrefs.GetInt("ur7")>3)
		{
			Destroy(GameObject.Find("lvl8destroy"));
		}
		if(PlayerPrefs.GetInt("ur8")>9)
		{
			Destroy(GameObject.Find("lvl9destroy"));
		}
		// The ur9 to ur12 checks are nested, so lvl13destroy goes only when ur9>2, ur10>5, ur11>3
		// and ur12>3 all hold. With ur9 at 2, the lvl10 through lvl13 overlays stay whatever the
		// later keys hold.
		if(PlayerPrefs.GetInt("ur9")>2)
		{
			Destroy(GameObject.Find("lvl10destroy"));
			
			if(PlayerPrefs.GetInt("ur10")>5)
			{
				Destroy(GameObject.Find("lvl11destroy"));
				
				if(PlayerPrefs.GetInt("ur11")>3)
				{
					Destroy(GameObject.Find("lvl12destroy"));
					if(PlayerPrefs.GetInt("ur12")>3)
					{
						Destroy(GameObject.Find("lvl13destroy"));
					}	
				}	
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
			// Each touch gate uses the same threshold as its overlay but checks only its own key.
			// For example, level5 loads scene 33 once ur10 exceeds 5, even if ur9 does not.
			for( int x=0; x< Input.touchCount; x++ ){
					if(level7.HitTest(Input.GetTouch(x).position) && Input.touchCount>0 )
					{
						// Requiring Began means a finger held on a texture triggers the load only
						// on the frame the touch starts.
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(3);
						}
					}
				
					if(level1.HitTest(Input.GetTouch(x).position) && (PlayerPrefs.GetInt("ur6")>15) && Input.touchCount>0)
					{
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(22);
						}
					}
					if(level2.HitTest(Input.GetTouch(x).position) && (PlayerPrefs.GetInt("ur7")>3) && Input.touchCount>0)
					{
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(25);
						}
					}
				if(PlayerPrefs.GetInt("ur8")>9)
				{
					if(level3.HitTest(Input.GetTouch(x).position) && Input.touchCount>0)
					{
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(28);
						}
					}
				}
														
					if(level4.HitTest(Input.GetTouch(x).position) && (PlayerPrefs.GetInt("ur9")>2) && Input.touchCount>0)
					{
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(30);
						}
					}
					
					if(level5.HitTest(Input.GetTouch(x).position) && (PlayerPrefs.GetInt("ur10")>5) && Input.touchCount>0)
					{
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(33);
						}
					}
				if(PlayerPrefs.GetInt("ur11")>3)
				{
					if(level6.HitTest(Input.GetTouch(x).position) && Input.touchCount>0)
					{
						if(Input.GetTouch(x).phase == TouchPhase.Began) 
						{
							Application.LoadLevel(37);
						}
					}
				}
				}
			}
		}
	}
