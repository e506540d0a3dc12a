/*
 * Runs the round clock: it shows the pain goal, counts roundTimer down once starting arrives, and
 * when the timer reaches zero sends reachedGoal if ThrowScript.pain meets stageGoal, and failed
 * otherwise.
 */
using UnityEngine;

public class stageManager : MonoBehaviour {

	public bool started;
	public float roundTimer = 10;
	public int roundTimerInt;
	public dfLabel timerCounter;
	public dfLabel goalCounter;
	public dfLabel goalCounter2;
	public dfLabel startLabel;
	public dfPanel startPanel;
	public int stageGoal;
	public static bool hasReached;
	public AudioClip winSound;
	public AudioClip GOSound;
	public bool startfade;

	void Start () {
		// The start panel hides at 2.5 seconds and the label starts fading at 3 seconds.
		Invoke ("endStart", 2.5f);
		Invoke ("fadeStartLabel", 3.0f);
		hasReached = false;
		startLabel.Text = "Reach " + stageGoal.ToString() + " Pain Or More";
	}

	void Update () {
				goalCounter.Text = stageGoal.ToString ();
				goalCounter2.Text = stageGoal.ToString ();

				if (started == true) {
						roundTimerInt = (int)roundTimer;
						timerCounter.Text = roundTimerInt.ToString ();
						// The value shown is truncated, so 9.7 seconds left shows as 9.
						roundTimer -= (1.0f) * Time.deltaTime;
				}

				if (startfade == true) {
						// Opacity falls by 0.5 per frame, not per second, so from 1 it clears in
						// two frames.
						startLabel.Opacity -= 0.5f;
						if (startLabel.Opacity <= 0) {
								startfade = false;
								startLabel.Opacity = 0;
						}
				}

				if (roundTimer <= 0) {
						roundTimer = 0;
						// hasReached makes the verdict happen only once; pain equal to stageGoal
						// counts as a win.
						if (ThrowScript.pain >= stageGoal && hasReached == false) {
								SendMessageUpwards ("reachedGoal");
								 hasReached = true;
								AudioSource.PlayClipAtPoint (winSound, transform.position);
						} else if (hasReached == false) {
								hasReached = true;
								SendMessageUpwards ("failed");
								AudioSource.PlayClipAtPoint (GOSound, transform.position);
						}

				}
	}


	void starting () {
		started = true;
	}

	public void hasSkipped () {
		// Zeroing the timer lets the next Update judge the round at once, even before starting has
		// arrived.
		roundTimer = 0;
	}

	void fadeStartLabel () {
		startfade = true;
	}

	void endStart () {
		startPanel.SendToBack ();
		startPanel.IsVisible = false;
	}


}
