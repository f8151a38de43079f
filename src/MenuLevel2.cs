using UnityEngine;

public class MenuLevel2 : MonoBehaviour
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
            Application.LoadLevel(4);
        }
        if (GUI.Button(new Rect(Screen.width / 100, 50, 130, 40), "Select level"))
      {
            Time.timeScale = 1;
            Application.LoadLevel(3);
        }
        if (GUI.Button(new Rect(Screen.width/ 100, 90, 130, 40), "Paused"))

		{
			// Time.timeScale is global and is not reset by LoadLevel, so Restart and Select level set
			// it back to 1; the paused flag only tracks presses on this instance.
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
