/*
 * Copies another GUIText's text every frame, placed just below it and one unit lower in z.
 */
using UnityEngine;

public class ScoreShadow : MonoBehaviour {


	public GameObject guiCopy;

	void Awake () 
	{
		transform.position = new Vector3( guiCopy.transform.position.x, guiCopy.transform.position.y - 0.005f, guiCopy.transform.position.z - 1f);
	}
	
	void Update () 
	{
		guiText.text = guiCopy.guiText.text;
	}
}
