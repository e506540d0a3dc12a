/*
 * Drives scene navigation and level unlocking, storing progress as one integer under the stageIs
 * PlayerPrefs key. Scene 1 acts as the menu, where Start enables stage buttons up to the stored
 * value. In any other scene, Start records that scene's stage, which is its build index minus one.
 * The stage_1xN handlers load scene N+1, so playing stage N raises stageIs to N and unlocks
 * buttons[0] through buttons[N-1] on the next menu visit. The remaining handlers restart, advance,
 * quit, or open store links chosen by the appstore preference.
 */
using UnityEngine;

public class stages : MonoBehaviour {
	/// <summary>
	/// Build index minus one, set by levelUnlocker; scene 5 gives stage 4.
	/// </summary>
	public int currentStage;
	public bool prefSet;
	/// <summary>
	/// Menu stage buttons in stage order; must hold at least as many entries as the stored stageIs,
	/// up to 20, or buttonUnlocker indexes past the end.
	/// </summary>
	public dfButton[] buttons;
	/// <summary>
	/// When true, next returns to the menu instead of loading the following scene.
	/// </summary>
	public bool endedGame;

	// Use this for initialization
	void Start () {

		// Build index 1 is the menu; every other scene, including index 0, records progress. Index
		// 0 gives stage -1, which matches no case.
		if(Application.loadedLevel == 1)
		{
				buttonUnlocker();
		}
		else
		levelUnlocker();

	}
	
	// Update is called once per frame
	void Update () {
		// The flag is cleared before wiping, so PlayerPrefs.DeleteAll runs once per set;
		// afterwards GetInt returns 0 for stageIs, which relocks every stage button on the next
		// menu load.
		if(prefSet)
		{
			prefSet = false;
			PlayerPrefs.DeleteAll();
		}
	}

	public void restart()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public void mainGame()
	{
		Application.LoadLevel(2);//2
	}

	public void mainMenu()
	{
		Application.LoadLevel(1);
	}

	public void mainMenu_WIN()
	{
		Application.LoadLevel(1);
	}
	public void quit()
	{
		Application.Quit();
	}

	public void next()
	{
		if(endedGame == false)
		{
			// Loads the scene with the next build index, e.g. from 4 (stage 3) to 5 (stage 4).
			int temp = Application.loadedLevel;
			temp++;
			Application.LoadLevel(temp);
		}
		else
		mainMenu();
	}
	public void levelUnlocker()
	{
		//Lets unlock levels           
		int stageIs = PlayerPrefs.GetInt("stageIs");
		// Stage N lives in scene N+1, so subtract one.
		currentStage = Application.loadedLevel;
		currentStage--;
		// Each case raises stageIs to the current stage only when the stored value is lower, so
		// replaying an earlier stage never lowers progress. For example, stored 7 with stage 4
		// leaves 7, while stored 2 with stage 4 sets 4. Stages beyond 20 write nothing.
		if(currentStage == 1 && stageIs <= 0)
		{
			PlayerPrefs.SetInt("stageIs",1);
			print("Setting level 1");
		}
		if(currentStage == 2 && stageIs <= 1)
		PlayerPrefs.SetInt("stageIs",2);

		if(currentStage == 3 && stageIs <= 2)
		PlayerPrefs.SetInt("stageIs",3);

		if(currentStage == 4 && stageIs <= 3)
		PlayerPrefs.SetInt("stageIs",4);

		if(currentStage == 5 && stageIs <= 4)
		PlayerPrefs.SetInt("stageIs",5);

		if(currentStage == 6 && stageIs <= 5)
		PlayerPrefs.SetInt("stageIs",6);

		if(currentStage == 7 && stageIs <= 6)
		PlayerPrefs.SetInt("stageIs",7);

		if(currentStage == 8 && stageIs <= 7)
		PlayerPrefs.SetInt("stageIs",8);

		if(currentStage == 9 && stageIs <= 8)
		PlayerPrefs.SetInt("stageIs",9);

		if(currentStage == 10 && stageIs <= 9)
		PlayerPrefs.SetInt("stageIs",10);

		if(currentStage == 11 && stageIs <= 10)
		{
			PlayerPrefs.SetInt("stageIs",11);
			print("Setting level 11");
		}
		
		if(currentStage == 12 && stageIs <= 11)
		PlayerPrefs.SetInt("stageIs",12);

		if(currentStage == 13 && stageIs <= 12)
		PlayerPrefs.SetInt("stageIs",13);

		if(currentStage == 14 && stageIs <= 13)
		PlayerPrefs.SetInt("stageIs",14);

		if(currentStage == 15 && stageIs <= 14)
		PlayerPrefs.SetInt("stageIs",15);

		if(currentStage == 16 && stageIs <= 15)
		PlayerPrefs.SetInt("stageIs",16);

		if(currentStage == 17 && stageIs <= 16)
		PlayerPrefs.SetInt("stageIs",17);

		if(currentStage == 18 && stageIs <= 17)
		PlayerPrefs.SetInt("stageIs",18);

		if(currentStage == 19 && stageIs <= 18)
		PlayerPrefs.SetInt("stageIs",19);

		if(currentStage == 20 && stageIs <= 19)
		PlayerPrefs.SetInt("stageIs",20);

	}

	//Unlock buttons in main game
	public void buttonUnlocker()
	{
		//Lets unlock levels 
		int stageIs = PlayerPrefs.GetInt("stageIs");
		// The button at index i is enabled once stageIs reaches i+1; e.g. stageIs 3 enables
		// buttons[0] to buttons[2]. Buttons are never disabled here, so their starting state must
		// cover locked stages.
		if(stageIs >= 1)
		buttons[0].IsEnabled = true;

		if(stageIs >= 2)
		buttons[1].IsEnabled = true;

		if(stageIs >= 3)
		buttons[2].IsEnabled = true;

		
		if(stageIs >= 4)
		buttons[3].IsEnabled = true;
		
		if(stageIs >= 5)
		buttons[4].IsEnabled = true;
		
		if(stageIs >= 6)
		buttons[5].IsEnabled = true;

		
		if(stageIs >= 7)
		buttons[6].IsEnabled = true;

		
		if(stageIs >= 8)
		buttons[7].IsEnabled = true;

		
		if(stageIs >= 9)
		buttons[8].IsEnabled = true;

		
		if(stageIs >= 10)
		buttons[9].IsEnabled = true;

		
		if(stageIs >= 11)
		buttons[10].IsEnabled = true;

		if(stageIs >= 12)
		buttons[11].IsEnabled = true;
		
		if(stageIs >= 13)
		buttons[12].IsEnabled = true;

		
		if(stageIs >= 14)
		buttons[13].IsEnabled = true;

		
		if(stageIs >= 15)
		buttons[14].IsEnabled = true;

		
		if(stageIs >= 16)
		buttons[15].IsEnabled = true;

		
		if(stageIs >= 17)
		buttons[16].IsEnabled = true;

		
		if(stageIs >= 18)
		buttons[17].IsEnabled = true;

		if(stageIs >= 19)
		buttons[18].IsEnabled = true;
		
		if(stageIs >= 20)
		buttons[19].IsEnabled = true;

	}

	//Button Select Levels

	public void stage_1x1()
	{
		// Each stage_1xN handler loads scene N+1, matching the offset levelUnlocker subtracts.
		Application.LoadLevel(2);
	}

	public void stage_1x2()
	{
		Application.LoadLevel(3);
	}
	
	public void stage_1x3()
	{
		Application.LoadLevel(4);
	}
	
	public void stage_1x4()
	{
		Application.LoadLevel(5);
	}
	
	public void stage_1x5()
	{
		Application.LoadLevel(6);
	}

	public void stage_1x6()
	{
		Application.LoadLevel(7);
	}
	
	public void stage_1x7()
	{
		Application.LoadLevel(8);
	}
	
	public void stage_1x8()
	{
		Application.LoadLevel(9);
	}
	
	public void stage_1x9()
	{
		Application.LoadLevel(10);
	}
	
	public void stage_1x10()
	{
		Application.LoadLevel(11);
	}

	public void stage_1x11()
	{
		Application.LoadLevel(12);
	}
	
	public void stage_1x12()
	{
		Application.LoadLevel(13);
	}
	
	public void stage_1x13()
	{
		Application.LoadLevel(14);
	}
	
	public void stage_1x14()
	{
		Application.LoadLevel(15);
	}
	
	public void stage_1x15()
	{
		Application.LoadLevel(16);
	}
	
	public void stage_1x16()
	{
		Application.LoadLevel(17);
	}
	
	public void stage_1x17()
	{
		Application.LoadLevel(18);
	}
	
	public void stage_1x18()
	{
		Application.LoadLevel(19);
	}
	
	public void stage_1x19()
	{
		Application.LoadLevel(20);
	}
	
	public void stage_1x20()
	{
		Application.LoadLevel(21);
	}

	public void popTheFruit()
	{
		// Opens the link for the store named by the appstore preference. The three checks are
		// independent, and any other value, including a missing key, opens nothing.
		if(PlayerPrefs.GetString("appstore") == "google")
		{
			Application.OpenURL("http://ad.apps.fm/POP_THE_FRUIT_GOOGLE_LINK_ID");
		}
		if(PlayerPrefs.GetString("appstore") == "amazon")
		{
			Application.OpenURL("http://ad.apps.fm/POP_THE_FRUIT_AMAZON_LINK_ID");
		}
		if(PlayerPrefs.GetString("appstore") == "ios")
		Application.OpenURL("itms://itunes.com/apps/renratix");
	}
	
	public void galaxyClash()
	{
		// Same store selection as popTheFruit, with its own links.
		if(PlayerPrefs.GetString("appstore") == "google")
		{
			Application.OpenURL("http://ad.apps.fm/GALAXY_CLASH_GOOGLE_LINK_ID");
		}
		if(PlayerPrefs.GetString("appstore") == "amazon")
		{
			Application.OpenURL("http://ad.apps.fm/GALAXY_CLASH_AMAZON_LINK_ID");
		}

		if(PlayerPrefs.GetString("appstore") == "ios")
			Application.OpenURL("itms://itunes.com/apps/renratix");
	}
	
	public void pocketPocker()
	{
		if(PlayerPrefs.GetString("appstore") == "google")
		{
			Application.OpenURL("market://search?q=pub:Example Studio");
		}
		if(PlayerPrefs.GetString("appstore") == "amazon")
		{
			Application.OpenURL("http://ad.apps.fm/POCKET_POKER_AMAZON_LINK_ID");
		}

		if(PlayerPrefs.GetString("appstore") == "ios")
			Application.OpenURL("itms://itunes.com/apps/renratix");
	}
}
