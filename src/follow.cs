/*
 * Eases this object toward target each frame. Lerp clamps t to 1, so if deltaTime times smooth
 * goes above 1 the object snaps straight to the target.
 */
using UnityEngine;

public class follow : MonoBehaviour {

	public Transform target;
	public float smooth= 5.0f;
	
	void Update () {
		transform.position = Vector3.Lerp (transform.position, target.position, Time.deltaTime * smooth);
	}
}
