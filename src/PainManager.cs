/*
 * Tints one material slot of this renderer per body part when that part is hit, then lets it
 * return to white. Each is_ method, sent by name from smack, sets the slot yellow, raises that
 * part's flag and schedules the matching _OFF method 0.5 seconds later. Every frame, Update
 * rewrites all eight slot colors from the flags with Color.Lerp, using Time.time as the blend
 * factor. The renderer needs at least eight materials, with slot indices 0 to 7.
 */
using UnityEngine;

public class PainManager : MonoBehaviour {
	/// <summary>
	/// Each flag is raised by its is_ method, cleared by its _OFF method and read by Update on
	/// every frame.
	/// </summary>
	public bool headIsOn;
	public bool chestIsOn;
	public bool armIsOn_R;
	public bool armIsOn_L;
	public bool legIsOn_R;
	public bool legIsOn_L;
	public bool thigeIsOn_R;
	public bool thigeIsOn_L;

	// Update is called once per frame
	void Update () {
	
	//sorry for the mass conditionals, couldn't come up with a quicker way to implement them.
	if(legIsOn_R==true)
	{
			// Color.Lerp clamps t to 0..1. Once Time.time passes 1 second, a raised flag gives
			// plain yellow and a cleared one plain white. At Time.time 0.4 the color is only 40%
			// of the way from white to yellow.
			renderer.materials[1].color = Color.Lerp( Color.white, Color.yellow, Time.time );
	}
		// The true and false branches are both checked separately, so exactly one of the two
		// assignments runs for each part every frame.
		if(legIsOn_R==false)
		{
			renderer.materials[1].color = Color.Lerp( Color.yellow,Color.white, Time.time );


		}
		if(legIsOn_L==true)
		{
			renderer.materials[4].color = Color.Lerp( Color.white, Color.yellow, Time.time );

		}
		if(legIsOn_L==false)
		{
			renderer.materials[4].color = Color.Lerp( Color.yellow,Color.white, Time.time );
		}
		if(thigeIsOn_R==true)
		{
			renderer.materials[6].color = Color.Lerp( Color.white, Color.yellow, Time.time );
			
		}
		if(thigeIsOn_R==false)
		{
			renderer.materials[6].color = Color.Lerp( Color.yellow,Color.white, Time.time );
			
		}
		if(thigeIsOn_L==true)
		{
			renderer.materials[3].color = Color.Lerp( Color.white, Color.yellow, Time.time );
			
		}
		if(thigeIsOn_L==false)
		{
			renderer.materials[3].color = Color.Lerp( Color.yellow,Color.white, Time.time );
		}
		if(chestIsOn==true)
		{
			renderer.materials[2].color = Color.Lerp( Color.white, Color.yellow, Time.time );
			
		}
		if(chestIsOn==false)
		{
			renderer.materials[2].color = Color.Lerp( Color.yellow,Color.white, Time.time );
			
		}
		if(headIsOn==true)
		{
			renderer.materials[0].color = Color.Lerp( Color.white, Color.yellow, Time.time );
			
		}
		if(headIsOn==false)
		{
			renderer.materials[0].color = Color.Lerp( Color.yellow,Color.white, Time.time );
			
		}
		if(armIsOn_R==true)
		{
			renderer.materials[7].color = Color.Lerp( Color.white, Color.yellow, Time.time );
			
		}
		if(armIsOn_R==false)
		{
			renderer.materials[7].color = Color.Lerp( Color.yellow,Color.white, Time.time );
			
		}
		if(armIsOn_L==true)
		{
			renderer.materials[5].color = Color.Lerp( Color.white, Color.yellow, Time.time );
			
		}
		if(armIsOn_L==false)
		{
			renderer.materials[5].color = Color.Lerp( Color.yellow,Color.white, Time.time );
			
		}

	}
	//collider trigger signal from smack and throws
	public void is_LegL()
	{
		// Colors the slot at once so the hit shows before the next Update.
		renderer.materials[4].color = Color.yellow;
		legIsOn_L=true;
		// A second hit within 0.5 s queues another call without cancelling the first, so the flag
		// clears 0.5 s after the first hit.
		Invoke("LegL_OFF",0.5f);
	}
	/// <summary>
	/// Invoke calls this by its name string, so the name must match the string passed in is_LegL.
	/// </summary>
	public void LegL_OFF()
	{
		legIsOn_L=false;
	}
	public void is_LegR()
	{
		renderer.materials[1].color = Color.yellow;
		legIsOn_R=true;
		Invoke("LegR_OFF",0.5f);
	}
	public void LegR_OFF()
	{
		legIsOn_R=false;
	}
	public void is_ThigeR()
	{
		renderer.materials[6].color = Color.yellow;
		thigeIsOn_R=true;
		Invoke("ThigeR_OFF",0.5f);
	}
	public void ThigeR_OFF()
	{
		thigeIsOn_R=false;
	}
	public void is_ThigeL()
	{
		renderer.materials[3].color = Color.yellow;
		thigeIsOn_L=true;
		Invoke("ThigeL_OFF",0.5f);
	}
	public void ThigeL_OFF()
	{
		thigeIsOn_L=false;
	}
	public void is_Chest()
	{
		renderer.materials[2].color = Color.yellow;
		chestIsOn=true;
		Invoke("chest_OFF",0.5f);
	}
	public void chest_OFF()
	{
		chestIsOn=false;
	}
	public void is_Head()
	{
		renderer.materials[0].color = Color.yellow;
		headIsOn=true;
		Invoke("head_OFF",0.5f);
	}
	public void head_OFF()
	{
		headIsOn=false;
	}
	public void is_ArmR()
	{
		renderer.materials[7].color = Color.yellow;
		armIsOn_R=true;
		Invoke("ArmR_OFF",0.5f);
	}
	public void ArmR_OFF()
	{
		armIsOn_R=false;
	}
	public void is_ArmL()
	{
		renderer.materials[5].color = Color.red;
		armIsOn_L=true;
		Invoke("ArmL_OFF",0.5f);
	}
	public void ArmL_OFF()
	{
		armIsOn_L=false;
	}



}
