using UnityEngine;

/// <summary>
/// Sends the ball out of the other end once it leaves this trigger, keeping its speed.
/// </summary>
public class Teleport2 : MonoBehaviour {
public GameObject otherEnd;
	private bool teleporting;
	
	public void TeleportTo(GameObject obj){
		//Move them to my position
		obj.transform.position = this.transform.position;
		//Adjust them so they are a little bit to the -right of my position
		obj.transform.position =
			this.transform.position - this.transform.right * 0.15f;
		//Set their velocity to my right * their speed
		obj.rigidbody2D.velocity =
			this.transform.right * obj.rigidbody2D.velocity.magnitude;
		// Set because the ball is placed inside this trigger; its next exit here must not send it
		// back.
		teleporting = true;
	}
	
	void OnTriggerExit2D(Collider2D coll){
		if(coll.name == "Ball"){
			
			
			if(!teleporting){
				otherEnd.GetComponent<Teleport2>().TeleportTo(coll.gameObject);
			}
			teleporting = false;
		}
	}
}
