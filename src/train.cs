/*
 * Moves this object each frame in local space at speed units per second: left unless right is set,
 * and also up or forward when those flags are set. Every resetTime seconds it returns to
 * trainModel's position, recorded at Start.
 */
using UnityEngine;

public class train : MonoBehaviour {

	public Transform trainModel;
	public float speed = 10;
	public float resetTime = 5;
	public Vector3 startSpot;
	public bool isCar;
	public bool right;
	public bool up;
	public bool fwd;


	// Use this for initialization
	void Start () {
		startSpot = trainModel.transform.position;
		InvokeRepeating("resetPosition", resetTime, resetTime);
	}
	
	// Update is called once per frame
	void Update () {
		if(right == false)
		transform.Translate(Vector3.left*(speed * Time.deltaTime));

		if(up == true)
		transform.Translate(Vector3.up*(speed * Time.deltaTime));

		if(fwd == true)
		transform.Translate(Vector3.forward*(speed * Time.deltaTime));
	}

	public void resetPosition()
	{
		transform.position = startSpot;
		// For cars, asks this object and its ancestors to run changeMat on each reset.
		if(isCar)
		SendMessageUpwards("changeMat");
	}
}
