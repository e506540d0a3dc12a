/*
 * Sets the camera's opening animation once, in Start, by firing a trigger named Cam plus the stage
 * number for each stage flag that is true; Update does nothing.
 */
using UnityEngine;

public class flyCam : MonoBehaviour {

	public Animator anim;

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
		// The Animator must be on this same object, since GetComponent looks nowhere else.
		anim = gameObject.GetComponent<Animator>();

		// Flags are tested independently, with no else, so several true flags fire several
		// triggers and the Animator controller decides which transition runs. With no flag set,
		// the camera stays in its default state.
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
		if (stage_11 == true) {
			anim.SetTrigger("Cam11");
		}
		if (stage_12 == true) {
			anim.SetTrigger("Cam12");
		}
		if (stage_13 == true) {
			anim.SetTrigger("Cam13");
		}
		if (stage_14 == true) {
			anim.SetTrigger("Cam14");
		}
		if (stage_14 == true) {
			anim.SetTrigger("Cam14");
		}
		if (stage_15 == true) {
			anim.SetTrigger("Cam15");
		}
		if (stage_16 == true) {
			anim.SetTrigger("Cam16");
		}
		if (stage_17 == true) {
			anim.SetTrigger("Cam17");
		}
		if (stage_18 == true) {
			anim.SetTrigger("Cam18");
		}
		if (stage_19 == true) {
			anim.SetTrigger("Cam19");
		}
		if (stage_20 == true) {
			anim.SetTrigger("Cam20");
		}
	}
	
	void Update () {
	}
}
