using UnityEngine;
using System.Collections;

/// <summary>
/// The player's input: hands the horizontal axis and the Jump button to PlayerMovement, and keeps
/// the side the player faces.
/// </summary>
public class PlayerControl : MonoBehaviour {
	
	public bool facingRight = true;			// For the Gun: which way the rocket goes.
	public float tauntDelay = 1f;			// How long after a score change the taunt sounds.
	
	private PlayerMovement playerMovement;
	
	void Awake()
	{
		playerMovement = GetComponent<PlayerMovement>();
	}
	
	void Update()
	{
		float h = Input.GetAxis("Horizontal");
		playerMovement.Move(h);
		
		if(Input.GetButtonDown("Jump"))
		{
			playerMovement.Jump();
		}
		
		if(h > 0)
		{
			facingRight = true;
		}
		else if(h < 0)
		{
			facingRight = false;
		}
	}
	
	public IEnumerator Taunt()
	{
		yield return new WaitForSeconds(tauntDelay);
		audio.Play();
	}
}
