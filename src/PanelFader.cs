/*
 * Fades a dfPanel's Opacity toward 1 while on_Off is true and toward 0 while it is false, moving
 * speed units per second and clamping to 0..1. panelOn and panelOff only change the target.
 */
using UnityEngine;

public class PanelFader : MonoBehaviour {
	public dfPanel panel;
	public bool on_Off;
	public float speed = 1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(on_Off==false)
		{
			panel.Opacity-=speed*Time.deltaTime;
			if(panel.Opacity<=0)
			{
				panel.Opacity=0;
				
			}
		}
		if(on_Off==true)
		{
			panel.Opacity+=speed*Time.deltaTime;
			if(panel.Opacity>=1)
			{
				panel.Opacity=1f;
			}
			
		}
	}
	public void panelOn()
	{
		on_Off=true;
	}
	public void panelOff()
	{
		on_Off=false;
	}
}
