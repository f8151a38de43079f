using UnityEngine;

/// <summary>
/// Sits on the camera and keeps it over the player, at its own depth.
/// </summary>
public class CameraFollow : MonoBehaviour {
	
	private Transform player;
	
	void Awake()
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	void LateUpdate()
	{
		transform.position = new Vector3(player.position.x, player.position.y, transform.position.z);
	}
}
