/*
 * Marks a body-part collider for a thrown character. On a collision faster than forceHit it spawns
 * the hit prefab at this position. Then, for each flag that is set, it sends the same-named
 * message to the object tagged "PainManager", adds the impact speed through ThrowScript.addPain
 * and plays a random clip. Setting several flags on one collider repeats the message, pain and
 * sound once per flag.
 */
using UnityEngine;

public class smack : MonoBehaviour {
	public bool is_Head;
	public bool is_Chest;
	public bool is_ArmL;
	public bool is_ArmR;
	public bool is_ShoulderL;
	public bool is_ShoulderR;
	public bool is_LegL;
	public bool is_LegR;
	public bool is_ThigeL;
	public bool is_ThigeR;
	/// <summary>
	/// Replaced in Start by whatever object carries the "PainManager" tag, so a value set in the
	/// Inspector is overwritten.
	/// </summary>
	public GameObject painManager ;
	public GameObject hit;
	public float forceHit = 7f;
	public AudioClip[] smacks;
	
	// Use this for initialization
	void Start () {
		// FindWithTag returns null when no object has the tag, and the SendMessage calls below
		// then throw.
		painManager = GameObject.FindWithTag("PainManager");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col)
	{
		// The comparison is strict: with forceHit at 7, a relative speed of exactly 7 does
		// nothing, while 7.5 triggers.
		if(col.relativeVelocity.magnitude>forceHit)
		{
			Instantiate(hit, transform.position, transform.rotation);
			if(is_Head)
			{
				painManager.SendMessage("is_Head");
				// The collision's relative speed is passed as the pain amount, so harder hits add
				// more pain.
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			if(is_Chest)
			{
				painManager.SendMessage("is_Chest");
				
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			if(is_ArmL)
			{
				painManager.SendMessage("is_ArmL");
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			if(is_ArmR)
			{
				painManager.SendMessage("is_ArmR");
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			if(is_ShoulderL)
			{
				// The message is delivered by method name, so the receiver needs a method spelled
				// exactly "is_ShoulderL".
				painManager.SendMessage("is_ShoulderL");
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			
			if(is_ShoulderR)
			{
				painManager.SendMessage("is_ShoulderR");
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			if(is_LegL)
			{
				painManager.SendMessage("is_LegL");
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			if(is_LegR)
			{
				painManager.SendMessage("is_LegR");
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			if(is_ThigeL)
			{
				painManager.SendMessage("is_ThigeL");
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			if(is_ThigeR)
			{
				painManager.SendMessage("is_ThigeR");
				ThrowScript.addPain(col.relativeVelocity.magnitude);
				breakSound();
			}
			
		}
	}
	/// <summary>
	/// Picks one clip per call, so a collider with several flags set plays several clips at once.
	/// </summary>
	public void breakSound()
	{
		// The integer form of Random.Range excludes the upper bound. With 3 clips the index is 0
		// to 2, and with an empty array the index 0 is out of range.
		AudioSource.PlayClipAtPoint(smacks[Random.Range(0,smacks.Length)], transform.position);
	}
}
