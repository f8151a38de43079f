using UnityEngine;

public class Sobitia : MonoBehaviour {
	public int score = 0;
	
	/// <summary>
	/// Compares the colliding object's name against three names, but every branch is empty.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.name == "Trava"){
		}
		if(coll.gameObject.name == "Character"){		
		}		
		if(coll.gameObject.name == "cub 1"){
		}
	}
}
