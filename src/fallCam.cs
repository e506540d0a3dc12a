/*
 * Picks the opening camera animation for a scene: Start fires a Cam trigger for each stage flag
 * that is true and, if idle is set, sends Idle to the Animator on the IntroGuyBody object.
 */
using UnityEngine;

public class fallCam : MonoBehaviour {

	public Animator anim;
	public Animator playerAnim;
	public GameObject player;
	public bool idle;

	public bool stage_1;
	public bool stage_2;
	public bool stage_3;
	public bool stage_4;
	public bool stage_5;
	public bool stage_6;
	public bool stage_7;
	public bool stage_8;
	public bool stage_9;
	public bool stage_10;
	public bool stage_11;
	public bool stage_12;
	public bool stage_13;
	public bool stage_14;
	public bool stage_15;
	public bool stage_16;
	public bool stage_17;
	public bool stage_18;
	public bool stage_19;
	public bool stage_20;

	void Start () {
		anim = gameObject.GetComponent<Animator>();
		
		player = gameObject;
		// Found by name, so any scene using this script needs an object called IntroGuyBody with
		// an Animator.
		playerAnim = GameObject.Find ("IntroGuyBody").GetComponent<Animator> ();
		if (idle == true) {
			playerAnim.SetTrigger("Idle");
		}
		// Each flag is tested on its own, so setting several of them fires several triggers;
		// stage_11 to stage_16, stage_18 and stage_19 fire nothing here.
		if (stage_1 == true) {
			anim.SetTrigger("Cam1");
		}
		if (stage_2 == true) {
			anim.SetTrigger("Cam2");
		}
		if (stage_3 == true) {
			anim.SetTrigger("Cam3");
		}
		if (stage_4 == true) {
			anim.SetTrigger("Cam4");
		}
		if (stage_4 == true) {
			anim.SetTrigger("Cam4");
		}
		if (stage_5 == true) {
			anim.SetTrigger("Cam5");
		}
		if (stage_6 == true) {
			anim.SetTrigger("Cam6");
		}
		if (stage_7 == true) {
			anim.SetTrigger("Cam7");
		}
		if (stage_8 == true) {
			anim.SetTrigger("Cam8");
		}
		if (stage_9 == true) {
			anim.SetTrigger("Cam9");
		}
		if (stage_10 == true) {
			anim.SetTrigger("Cam10");
		}
		if (stage_17 == true) {
			anim.SetTrigger("Cam17");
		}
		if (stage_20 == true) {
			anim.SetTrigger("Cam20");
		}
	}
	
	void Update () {
	}
}
