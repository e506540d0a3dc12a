/*
 * Runs one throw level: after an intro it shows two power meters, the player freezes them in turn,
 * and jumper launches the body with forces taken from the two values. Update animates the meters,
 * copies the shared static pain score into the labels, and fades in the win or game-over panel
 * once reachedGoal or failed has set its flag. Each of those two methods acts only on its first
 * call in a level, and they may arrive by SendMessage from other scripts, such as stageManager
 * when its timer runs out. The best score for each scene is read from PlayerPrefs in Start and
 * written back in reachedGoal under a key whose number is the scene index minus one.
 */
using UnityEngine;

public class ThrowScript : MonoBehaviour {


	/// <summary>
	/// Vertical launch force; Update moves it between 0 and 5500 while fwdStop is true, and jumper
	/// applies it along world up.
	/// </summary>
	public float upPower = 150.0f;
	public bool hasStarted;
	public bool goalReached;
	public bool hasFailed;
	public bool heightStop;
	public bool fwdStop;
	public bool fwdSlider;
	/// <summary>
	/// up and down give the direction of whichever meter is moving; both meters share these two
	/// flags, so the second meter starts in the direction the first was left in.
	/// </summary>
	public bool up;
	public bool down;
	public bool endLabelLock;
	/// <summary>
	/// Forward launch force; it moves between 0 and 5500 until heightStop is set, and jumper pushes
	/// along negative world z by this amount.
	/// </summary>
	public float fwdPower;
	/// <summary>
	/// Meter change per second; at the default 1.0 a sweep from 0 to 5500 would take 5500 seconds.
	/// </summary>
	public float upSliderSpeed = 1.0f;
	public GameObject fallGuyRoot;
	public GameObject intro_Player;
	public GameObject fallGuy;
	public GameObject startCam;
	public GameObject mainCam;
	public GameObject redGrid;
	public GameObject chartboost;
	/// <summary>
	/// Static so other scripts can add to it through addPain without a reference; static values
	/// outlive scene loads, which is why Start resets it to 0.
	/// </summary>
	public static float pain = 0;
	public int painInt = 0;
	public int highScore;
	public int currentLevel;
	public dfLabel painCounter;
	public dfLabel painGO_Counter;
	public dfLabel painWIN_Counter;
	public dfLabel HighScore_Counter;
	public dfLabel levelLabel;
	public dfPanel winPanel;
	public dfPanel goPanel;
	public dfButton firstButton;
	public dfTextureSprite newrecordSprite;
	public dfSlider upSlider;
	public dfSlider leftSlider;
	public Animator anim_Intro_Player;

	void Start () {
		// Looked up by name once here; failed later sends its ad message to this object.
		chartboost = GameObject.Find ("ChartboostPersistentObject");
		fallGuy.SetActive(false);
		pain = 0;
		// idle runs three seconds after load and brings up the main camera, the meter slider and
		// the button.
		Invoke("idle",3);
		currentLevel = Application.loadedLevel;
		// Scene index 2 reads stageScore1, index 7 reads stageScore6, and so on up to index 21;
		// other scenes leave highScore as it was. GetInt gives 0 for a key never saved.
		if (currentLevel == 2) {
			highScore = PlayerPrefs.GetInt ("stageScore1");
			}
		if (currentLevel == 3) {
			highScore = PlayerPrefs.GetInt ("stageScore2");
		}
		if (currentLevel == 4) {
			highScore = PlayerPrefs.GetInt ("stageScore3");
		}
		if (currentLevel == 5) {
			highScore = PlayerPrefs.GetInt ("stageScore4");
		}
		if (currentLevel == 6) {
			highScore = PlayerPrefs.GetInt ("stageScore5");
		}
		if (currentLevel == 7) {
			highScore = PlayerPrefs.GetInt ("stageScore6");
		}
		if (currentLevel == 8) {
			highScore = PlayerPrefs.GetInt ("stageScore7");
		}
		if (currentLevel == 9) {
			highScore = PlayerPrefs.GetInt ("stageScore8");
		}
		if (currentLevel == 10) {
			highScore = PlayerPrefs.GetInt ("stageScore9");
		}
		if (currentLevel == 11) {
			highScore = PlayerPrefs.GetInt ("stageScore10");
		}
		if (currentLevel == 12) {
			highScore = PlayerPrefs.GetInt ("stageScore11");
		}
		if (currentLevel == 13) {
			highScore = PlayerPrefs.GetInt ("stageScore12");
		}
		if (currentLevel == 14) {
			highScore = PlayerPrefs.GetInt ("stageScore13");
		}
		if (currentLevel == 15) {
			highScore = PlayerPrefs.GetInt ("stageScore14");
		}
		if (currentLevel == 16) {
			highScore = PlayerPrefs.GetInt ("stageScore15");
		}
		if (currentLevel == 17) {
			highScore = PlayerPrefs.GetInt ("stageScore16");
		}
		if (currentLevel == 18) {
			highScore = PlayerPrefs.GetInt ("stageScore17");
		}
		if (currentLevel == 19) {
			highScore = PlayerPrefs.GetInt ("stageScore18");
		}
		if (currentLevel == 20) {
			highScore = PlayerPrefs.GetInt ("stageScore19");
		}
		if (currentLevel == 21) {
			highScore = PlayerPrefs.GetInt ("stageScore20");
		}
	}


	void Update () {
				// The sliders only display the meters each frame; the values themselves are
				// changed in the blocks below.
				leftSlider.Value = fwdPower;
				upSlider.Value = upPower;

				// Holding N loads the next scene by build index.
				if (Input.GetKey (KeyCode.N)) {
						int stage = Application.loadedLevel;
						stage++;
						Application.LoadLevel (stage);
				}

				// First meter: while heightStop is false, fwdPower ramps up to 5500 and then back
				// down to 0, flipping the shared up and down flags at each end. With neither flag
				// set it stays where it is.
				if (heightStop == false) {
						if (up == true) {
								fwdPower += (upSliderSpeed) * Time.deltaTime;
								if (fwdPower >= 5500) {
										up = false;
										down = true;
								}
						}
						if (down == true) {
								fwdPower += (upSliderSpeed * -1) * Time.deltaTime;
								if (fwdPower <= 0) {
										up = true;
										down = false;
								}
						}

				}


				// Second meter, the same ramp applied to upPower, active only between setHeight
				// and setFwd.
				if (fwdStop == true) {
						if (up == true) {
								upPower += (upSliderSpeed) * Time.deltaTime;
								if (upPower >= 5500) {
										up = false;
										down = true;
								}
						}
						if (down == true) {
								upPower += (upSliderSpeed * -1) * Time.deltaTime;
								if (upPower <= 0) {
										up = true;
										down = false;
								}
						}
				}


						// The labels follow pain only until the level ends, so the score shown is
						// frozen at the moment of the win or the failure.
						if (goalReached == false && hasFailed == false) {
								painInt = (int)pain;
								painCounter.Text = painInt.ToString ();
								painGO_Counter.Text = painInt.ToString ();
								painWIN_Counter.Text = painInt.ToString ();
								HighScore_Counter.Text = highScore.ToString ();

								// Written once per load; the scene index minus one gives the level
								// number, so scene 5 reads Level 4 Complete.
								if (endLabelLock == false) {
										endLabelLock = true;
										int stage = Application.loadedLevel;
										stage--;
										levelLabel.Text = "Level " + stage + " Complete";
								}
						}

						if (goalReached) {
								winPanel.IsVisible = true;
								// Opacity rises by 0.5 per second, so a panel starting at 0 is
								// fully shown after about two seconds.
								winPanel.Opacity += 0.5f * Time.deltaTime;
						}
		 
						if (hasFailed == true) {
								goPanel.IsVisible = true;
								goPanel.Opacity += 0.5f * Time.deltaTime;
						}

 
				
		
	}

	/// <summary>
	/// Swaps the intro model for the physics body and sends starting upwards, which stageManager
	/// handles by starting its round timer.
	/// </summary>
	public void starter () {
		hasStarted = true;
			fallGuy.SetActive(true);
			intro_Player.SetActive(false);
			SendMessageUpwards ("starting");
	}

	/// <summary>
	/// Called by Invoke from Start; it ends the intro camera and shows the upper meter slider and
	/// the first button.
	/// </summary>
	public void idle () {
		anim_Intro_Player.SetTrigger ("Idle");
		redGrid.SetActive(true);
		startCam.SetActive(false);
		mainCam.SetActive(true);
		upSlider.IsVisible = true;
		firstButton.IsVisible = true;

	}
	


	public void reachedGoal () {
		// The guard turns later calls into no-ops, so a second goal message from exitTrigger or
		// stageManager changes nothing.
		if (goalReached == false) {
			goalReached = true;
			fallGuy.SetActive(false);

			// Only a strictly higher truncated pain counts as a record: pain 149.8 gives 149,
			// which does not beat a stored 149.
			if (currentLevel == 2) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore1", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 3) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore2", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 4) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore3", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 5) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore4", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 6) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore5", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 7) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore6", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 8) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore7", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 9) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore8", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 10) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore9", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 11) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore10", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 12) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore11", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 13) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore12", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 14) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore13", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 15) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore14", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 16) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore15", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 17) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore16", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 18) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore17", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 19) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore18", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 20) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore19", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
			if (currentLevel == 21) {
				if ((int)pain > highScore) {
					highScore = (int)pain;
					PlayerPrefs.SetInt ("stageScore20", highScore);
					HighScore_Counter.Text = highScore.ToString ();
					newrecordSprite.IsVisible = true;
				}
			}
		}
	}
	

	public void failed () {
		// Acts only on the first call in a level: it hides the physics body and asks the object
		// found in Start to show an ad.
		if (hasFailed == false) {
			hasFailed = true;
			fallGuy.SetActive(false);
			chartboost.SendMessage("ShowChartboostAd");
			Debug.Log ("###OPEN CHARTBOOST AD###");

		}
	}


	/// <summary>
	/// Stops the first meter at its current value and starts the second, which moves only while
	/// fwdStop is true; setFwd stops the second.
	/// </summary>
	public void setHeight () {
		heightStop = true;
		fwdStop = true;
	}

	/// <summary>
	/// Freezes upPower; heightStop stays true so fwdPower does not resume, which leaves both meters
	/// frozen.
	/// </summary>
	public void setFwd () {
		fwdStop = false;
		heightStop = true;
	}

	public void jumper () {
		starter ();
		// The forces use the meter values at the moment of the call: backward along world z by
		// fwdPower and up by upPower, applied to fallGuyRoot's rigidbody after starter has
		// activated fallGuy.
		fallGuyRoot.rigidbody.AddForce (-Vector3.forward * fwdPower);
		fallGuyRoot.rigidbody.AddForce (Vector3.up * upPower);
	}

	public void skipLevel () {
		// stageManager answers hasSkipped by zeroing its timer, so its next frame judges the round
		// against the goal.
		SendMessageUpwards ("hasSkipped");
	}

	/// <summary>
	/// Adds to the shared score; pain is read only as a truncated int, for display and for records.
	/// </summary>
	public static void addPain (float pn){
		pain += pn;
	}
}
