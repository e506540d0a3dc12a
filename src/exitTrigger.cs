/*
 * Ends the level as a win when an object tagged Player enters this trigger, unless the goal was
 * already reached or failTrigger.hasFailed is set.
 */
using UnityEngine;

public class exitTrigger : MonoBehaviour {

	public GameObject gameManager;
	public AudioClip winSound;
	public static bool hasReached;
	// Use this for initialization
	void Start () {
		// Static, so it is reset at each scene start; otherwise a win would carry into the next
		// level.
		hasReached = false;
	}
	
	
	void OnTriggerEnter (Collider col){
		if (col.collider.tag == "Player" && hasReached == false && failTrigger.hasFailed == false) {
			gameManager.SendMessage("reachedGoal");
			// Making the body kinematic stops physics from moving it any further after the goal.
			col.rigidbody.isKinematic = true;
			hasReached = true;
			AudioSource.PlayClipAtPoint(winSound,transform.position);
		} 
	}
}
