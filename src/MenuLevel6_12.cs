using UnityEngine;

public class MenuLevel6_12 : MonoBehaviour
{
   
    bool paused = false;

    void Start()
    {
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 100, 10, 130, 40), "Restart"))
        {
            Time.timeScale = 1;
            // Same build index as the Restart in Menu5_lvl6_12.
            Application.LoadLevel(37);
        }
        if (GUI.Button(new Rect(Screen.width / 100, 50, 130, 40), "Select level"))
      {
            Time.timeScale = 1;
            Application.LoadLevel(3);
        }
        if (GUI.Button(new Rect(Screen.width/ 100, 90, 130, 40), "Paused"))

		{
			// Time.timeScale is global and survives LoadLevel, so Restart and Select level set it back
			// to 1; the paused flag only tracks presses here.
			if (!paused){
				Time.timeScale = 0;
				paused = true;
			}else{
				Time.timeScale = 1;
				paused = false;
			}
			
		}
       
    }
}
