/*
 * A paired trigger teleporter. A Ball entering this pad jumps to the target pad. The target is
 * flagged so the arrival does not send the ball back.
 */
using UnityEngine;

public class Teleport : MonoBehaviour {
	public bool teleported = false;
	public Teleport target;
	void OnTriggerEnter2D(Collider2D obj){
		print ("Enter!");
		if(obj.gameObject.name=="Ball"){
			if(!teleported){
				obj.gameObject.transform.position = target.gameObject.transform.position;
			target.teleported = true;
			}
		}
	}
	
	void OnTriggerExit2D(Collider2D obj){
		print ("exit!");
		if(obj.gameObject.name=="Ball"){
			// Leaving clears this pad's flag, so the pad works again on the next entry.
			teleported = false;
		}
	}
}
