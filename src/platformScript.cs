/*
 * Moves platform back and forth along world y or world x between position_1 and position_2 at
 * speed units per second, starting downward or leftward.
 */
using UnityEngine;

public class platformScript : MonoBehaviour {

	public float speed = 3.0f;
	public bool vertical;
	public bool horizontal;
	public Transform platform;
	public Vector3 platformPos;
	public float position_1 = -3;
	public float position_2 = 3;
	public bool elevating;
	// Use this for initialization
	void Start () {
		// Only the chosen axis of this snapshot changes, so the other axes are held at their
		// starting values every frame.
		platformPos = platform.position;
	}
	
	// Update is called once per frame
	void Update () {

		if (vertical == true) {
			if (elevating == false) {
				platformPos.y -= speed * Time.deltaTime;	
				if (platformPos.y <= position_1) {
					elevating = true;
				}
			}
			// This is not an else: on the frame the lower bound flips elevating, this block steps
			// back by the same amount. If vertical and horizontal are both set, they share the
			// elevating flag.
			if (elevating == true) {
				platformPos.y += speed * Time.deltaTime;
				if (platformPos.y >= position_2) {
					elevating = false;
				}
			}

		}

		if (horizontal == true) {
			if (elevating == false) {
				platformPos.x -= speed * Time.deltaTime;	
				if (platformPos.x <= position_1) {
					elevating = true;
				}
			}
			if (elevating == true) {
				platformPos.x += speed * Time.deltaTime;
				if (platformPos.x >= position_2) {
					elevating = false;
				}
			}
		}

		platform.position = platformPos;


	}
}
