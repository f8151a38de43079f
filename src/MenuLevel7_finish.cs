/*
 * Draws three buttons in a column near the left edge: New game loads build index 0, Chose level
 * loads index 3, and Exit quits the application.
 */
using UnityEngine;

public class MenuLevel7_finish : MonoBehaviour
{
    void Start()
    {
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 100, 10, 130, 40), "New game?"))
        {
            Application.LoadLevel(0);
        }
        if (GUI.Button(new Rect(Screen.width / 100, 50, 130, 40), "Chose level"))
      {
            Application.LoadLevel(3);
        }
        if (GUI.Button(new Rect(Screen.width / 100, 90, 130, 40), "Exit"))
       {
            Application.Quit();
        }
    }
}
