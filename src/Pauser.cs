/*
 * Pressing and releasing P toggles pause by setting the global time scale to 0 or back to 1.
 */
using UnityEngine;

public class Pauser : MonoBehaviour {
	
	private bool paused = false;
	
	void Update () {
		if (Input.GetKeyUp (KeyCode.P)) {
			paused = !paused;
		}
		
		if (paused) {
			// At zero, time-scaled motion and FixedUpdate stop, but Update still runs, so P can
			// unpause.
			Time.timeScale = 0.0f;
		}
		else {
			Time.timeScale = 1.0f;
		}
	}
}
