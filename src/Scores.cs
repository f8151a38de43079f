/*
 * Draws two counters at the top right on each GUI pass. The box count is the sum of both box
 * fields.
 */
using UnityEngine;

public class Scores : MonoBehaviour {
	public int yashikov = 0, yashikKamen = 0, scor = 0;
	
	void OnGUI() {
		
        
        GUI.Button(new Rect(Screen.width-100, 10, 100, 40), "Touch ball: " + scor);
		GUI.Button(new Rect(Screen.width-100, 50, 100, 40), "box: " + (yashikov + yashikKamen));
}
}
