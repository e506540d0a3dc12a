/*
 * Requests one AppLovin ad when the scene starts by sending ShowAd to the persistent object found
 * by name.
 */
using UnityEngine;

public class appLovinScript : MonoBehaviour {

	public GameObject appLovin;
	public bool shown;

	void Start () {
		appLovin = GameObject.Find ("ApplovinPersistentObject");
		if(shown == false){
			shown = true;
			appLovin.SendMessage("ShowAd");
		}

	}
	

}
