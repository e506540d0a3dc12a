/*
 * Plays f1Sound at this object's position every time a collider tagged F1 enters its trigger, with
 * no limit on repeats.
 */
using UnityEngine;

public class playSound : MonoBehaviour {

	public AudioClip f1Sound;
	public bool played;
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter (Collider col){
		if (col.collider.tag == "F1"){
			played = true;
			AudioSource.PlayClipAtPoint(f1Sound, transform.position);
		}
	}
}
