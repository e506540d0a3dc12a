/*
 * changeMat recolours the first two materials with colours picked at random from colors. Each pick
 * is made on its own, so both may get the same colour, and the int overload of Random.Range
 * excludes its upper bound, so every index is valid.
 */
using UnityEngine;

public class carRandomiser : MonoBehaviour {

	public Material[] carMats;
	public Color[] colors;

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void changeMat () {
		carMats[0].color = colors[Random.Range(0, colors.Length)];
		carMats[1].color = colors[Random.Range(0, colors.Length)];
	}
}
