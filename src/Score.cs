/*
 * Displays the score in this GUIText every frame and starts the player's Taunt coroutine whenever
 * the score differs from the previous frame.
 */
using UnityEngine;

public class Score : MonoBehaviour {

    public int score;
    private PlayerControl playerControl;
    private int previousScore;

    void Awake() {
        playerControl = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
    }

    void Update() {
        // Set the score text.
        guiText.text = "Score: " + score;

        if (previousScore != score) {
            // The coroutine runs on playerControl, so it is tied to that object rather than this
            // one.
            playerControl.StartCoroutine(playerControl.Taunt());
        }
        previousScore = score;
    }
}
