// The game's scenes, built in code as Unity's scene files would hold them: the objects with their
// names and tags, the scripts with their inspector values, and the links between them. Scene 0 holds
// the persistent objects, scene 1 the stage menu, scene n+1 stage n.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Scene indices run 0 to 21: the persistent objects, the menu, then stages 1 to 20;
	/// Application.LoadLevel refuses any index from 22 up.
	/// </summary>
	public const int count = 22;
	/// <summary>
	/// The same five product ids go to all three stores.
	/// </summary>
	public static readonly string[] products = { "100cadecoins", "300cadecoins", "1000cadecoins", "3000cadecoins", "10000cadecoins" };
	/// <summary>
	/// Each name picks the smack field is_ plus that name by reflection in Stage, so a name without
	/// such a field makes GetField return null and the build throw.
	/// </summary>
	public static readonly string[] parts = { "Head", "Chest", "ArmL", "ArmR", "ShoulderL", "ShoulderR", "LegL", "LegR", "ThigeL", "ThigeR" };

	/// <summary>
	/// Engine.Load calls this while its building flag is set, so attaching components sends no
	/// OnEnable here; Load sends OnEnable to each new active object once the build returns.
	/// </summary>
	public static void Build(int level)
	{
		if (level == 0)
			Persistent();
		else if (level == 1)
			Menu();
		else
			Stage(level - 1);
	}

	/// <summary>
	/// Host loads this scene and steps a frame before asking for the menu, so these scripts' Start
	/// runs first; only roots marked by DontDestroyOnLoad, with their children, outlive the next
	/// load.
	/// </summary>
	static void Persistent()
	{
		var iap = Add<IAPPersistentObject>("IAPPersistentObject");
		iap.googleIABProductIDs = products;
		iap.iTunesProductIDs = products;
		iap.amazonProductIDs = products;
		Add<AmazonAdsPersistentObject>("AmazonAdsPersistentObject");
		Add<ChartboostPersistentObject>("ChartboostPersistentObject");
		Add<ApplovinPersistentObject>("ApplovinPersistentObject");
	}

	static void Menu()
	{
		var menu = Add<stages>("Menu");
		// Buttons stage_1x1 to stage_1x20 start disabled, and the host's click refuses a disabled
		// button.
		menu.buttons = new dfButton[20];
		for (int i = 0; i < 20; i++)
		{
			menu.buttons[i] = Add<dfButton>("stage_1x" + (i + 1), menu.gameObject);
			menu.buttons[i].IsEnabled = false;
		}
		Add<appLovinScript>("appLovin");
	}

	/// <summary>Stage s: the goal is 20 * s pain, and the meter sweeps 3000 a second.</summary>
	static void Stage(int s)
	{
		var manager = new GameObject("GameManager");
		var thrower = manager.AddComponent<ThrowScript>();
		var timer = manager.AddComponent<stageManager>();
		// Only stage 20, the last, is marked as the ended game.
		manager.AddComponent<stages>().endedGame = s == 20;
		thrower.up = true;
		thrower.upSliderSpeed = 3000;
		// Stage 3, for example, gets a goal of 60 pain.
		timer.stageGoal = 20 * s;
		timer.winSound = Clip("win");
		timer.GOSound = Clip("gameOver");

		thrower.painCounter = Add<dfLabel>("painCounter");
		thrower.painGO_Counter = Add<dfLabel>("painGO_Counter");
		thrower.painWIN_Counter = Add<dfLabel>("painWIN_Counter");
		thrower.HighScore_Counter = Add<dfLabel>("HighScore_Counter");
		thrower.levelLabel = Add<dfLabel>("levelLabel");
		thrower.winPanel = Hidden(Add<dfPanel>("winPanel"));
		thrower.goPanel = Hidden(Add<dfPanel>("goPanel"));
		// Both panels also start transparent; Opacity clamps any value to 0..1.
		thrower.winPanel.Opacity = thrower.goPanel.Opacity = 0;
		thrower.firstButton = Hidden(Add<dfButton>("jumper"));
		thrower.newrecordSprite = Hidden(Add<dfTextureSprite>("newrecordSprite"));
		thrower.upSlider = Hidden(Add<dfSlider>("upSlider"));
		thrower.leftSlider = Add<dfSlider>("leftSlider");
		timer.timerCounter = Add<dfLabel>("timerCounter");
		timer.goalCounter = Add<dfLabel>("goalCounter");
		timer.goalCounter2 = Add<dfLabel>("goalCounter2");
		timer.startLabel = Add<dfLabel>("startLabel");
		timer.startPanel = Add<dfPanel>("startPanel");

		thrower.fallGuy = new GameObject("fallGuy");
		// The root carries the Rigidbody, the Player tag and a Collider, so an "enter" command
		// naming fallGuyRoot can pass that collider to a trigger.
		thrower.fallGuyRoot = Add<Rigidbody>("fallGuyRoot", thrower.fallGuy).gameObject;
		thrower.fallGuyRoot.tag = "Player";
		thrower.fallGuyRoot.AddComponent<Collider>();
		var hit = new GameObject("hit");
		var smacks = new[] { Clip("smack1"), Clip("smack2") };
		foreach (var part in parts)
		{
			var piece = Add<smack>(part, thrower.fallGuyRoot);
			typeof(smack).GetField("is_" + part).SetValue(piece, true);
			piece.hit = hit;
			piece.smacks = smacks;
		}
		var body = Add<Renderer>("Body", thrower.fallGuy);
		body.tag = "PainManager";
		// Eight new materials, each white by default, so Show prints their colours.
		body.materials = new Material[8];
		for (int i = 0; i < 8; i++)
			body.materials[i] = new Material();
		body.gameObject.AddComponent<PainManager>();

		thrower.intro_Player = new GameObject("IntroGuyBody");
		thrower.anim_Intro_Player = thrower.intro_Player.AddComponent<Animator>();
		thrower.startCam = Add<Animator>("startCam").gameObject;
		// The camera script needs a public stage_ field for every stage from 1 to 20, or GetField
		// returns null and the build throws.
		Flag(thrower.startCam.AddComponent<flyCam>(), s);
		thrower.mainCam = Add<Animator>("mainCam").gameObject;
		var fall = thrower.mainCam.AddComponent<fallCam>();
		Flag(fall, s);
		fall.idle = true;
		thrower.mainCam.AddComponent<follow>().target = thrower.fallGuyRoot.transform;
		thrower.mainCam.transform.position = new Vector3(0, 5, 10);
		// Deactivated during the build, so no OnDisable is sent, and its scripts get no Start or
		// Update until something activates it.
		thrower.mainCam.SetActive(false);
		thrower.redGrid = new GameObject("redGrid");
		thrower.redGrid.SetActive(false);

		// Both triggers point back to the GameManager object that holds ThrowScript and
		// stageManager.
		var exit = Add<exitTrigger>("exit");
		exit.gameManager = manager;
		exit.winSound = Clip("win");
		var fail = Add<failTrigger>("fail");
		fail.gameManager = manager;
		fail.loseSound = Clip("lose");

		var platform = Add<platformScript>("platform");
		platform.platform = platform.transform;
		platform.vertical = true;
		var cars = Add<carRandomiser>("cars");
		cars.carMats = new[] { new Material(), new Material() };
		cars.colors = new[] { Color.red, Color.yellow };
		var car = Add<train>("car", cars.gameObject);
		car.trainModel = car.transform;
		car.isCar = true;
		car.gameObject.AddComponent<Renderer>().materials = cars.carMats;
		Add<Collider>("F1").tag = "F1";
		Add<playSound>("f1Sound").f1Sound = Clip("f1");
		Add<SimpleMove>("mover");
		var fadePanel = Add<dfPanel>("fadePanel");
		fadePanel.gameObject.AddComponent<PanelFader>().panel = fadePanel;
	}

	/// <summary>A new object with one component, under parent where given.</summary>
	static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		var o = new GameObject(name);
		// A null parent leaves the object a root; Engine.Load walks up to the root to decide
		// whether it survives a scene load.
		o.transform.parent = parent?.transform;
		return o.AddComponent<T>();
	}

	static T Hidden<T>(T control) where T : dfControl
	{
		control.IsVisible = false;
		return control;
	}

	/// <summary>Sets a camera script's stage_s flag.</summary>
	static void Flag(MonoBehaviour camera, int s)
	{
		camera.GetType().GetField("stage_" + s).SetValue(camera, true);
	}

	static AudioClip Clip(string name)
	{
		// Only the name is kept; PlayClipAtPoint prints it.
		return new AudioClip { name = name };
	}
}
