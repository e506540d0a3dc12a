/*
 * Ends the run once if the player enters this trigger before reaching the exit: it tells the game
 * manager, freezes the player and plays a sound.
 */
using UnityEngine;

public class failTrigger : MonoBehaviour {

	public GameObject gameManager;

	public AudioClip loseSound;

	public static bool hasFailed;

	// Use this for initialization
	void  Start (){
		// Static fields keep their value across scene loads, so the flag is cleared here.
		hasFailed=false;
	}

	void OnTriggerEnter(Collider col){

		if((col.collider.tag=="Player" && !hasFailed) && !exitTrigger.hasReached){

			gameManager.SendMessage("failed");
			// Kinematic stops physics from moving the player any further.
			col.rigidbody.isKinematic=true;
			hasFailed=true;	

			AudioSource.PlayClipAtPoint(loseSound,transform.position);
		}
	}
}
