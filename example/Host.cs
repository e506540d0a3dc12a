// The start: a console host that does Unity's part for the game's scripts. It builds the scenes in
// code (Scenes.cs), runs the frames, and takes the player's and the physics' events from standard
// input, one a line:
//   wait SECONDS | key N | click METHOD [ARG] | hit OBJECT SPEED | enter TRIGGER OBJECT | show
// The optional argument names the build's store (google, amazon, ios, noAds).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public const float frame = 1f / 60;

	public static void Main(string[] args)
	{
		PlayerPrefs.file = System.IO.Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		Start(args.Length > 0 ? args[0] : null);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("not understood: " + line);
			}
		}
	}

	/// <summary>Saves the store, builds scene 0 (the persistent objects), steps a frame and loads the menu.</summary>
	public static void Start(string store)
	{
		if (store != null)
			PlayerPrefs.SetString("appstore", store);
		Engine.sceneBuilder = Scenes.Build;
		Engine.levelCount = Scenes.count;
		Application.LoadLevel(0);
		Engine.Step(frame);
		Application.LoadLevel(1);
		Engine.Step(frame);
	}

	/// <summary>One host event, followed by one frame so that what it starts takes effect.</summary>
	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0])
		{
			case "wait":
				for (int n = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / frame); n > 0 && !Engine.quit; n--)
					Engine.Step(frame);
				return;
			case "key":
				var key = Enum.Parse<KeyCode>(words[1]);
				Engine.keysHeld.Add(key);
				Engine.Step(frame);
				Engine.keysHeld.Remove(key);
				return;
			case "show":
				Show();
				return;
			case "click":
				Click(words[1], words.Length > 2 ? words[2] : null);
				break;
			case "hit":
				var speed = float.Parse(words[2], CultureInfo.InvariantCulture);
				Active(words[1])?.SendMessage("OnCollisionEnter", new Collision(new Vector3(0, -speed, 0)), SendMessageOptions.DontRequireReceiver);
				break;
			case "enter":
				var trigger = Active(words[1]);
				var other = Active(words[2]);
				var collider = other?.GetComponent<Collider>();
				if (other != null && collider == null)
					Console.WriteLine(other.name + " has no collider");
				if (trigger != null && collider != null)
					trigger.SendMessage("OnTriggerEnter", collider, SendMessageOptions.DontRequireReceiver);
				break;
			default:
				Console.WriteLine("not understood: " + line);
				return;
		}
		Engine.Step(frame);
	}

	/// <summary>The physics reports only objects that are active.</summary>
	static GameObject Active(string name)
	{
		var found = GameObject.Find(name);
		if (found == null)
			Console.WriteLine("no active object " + name);
		return found;
	}

	/// <summary>A button's binding: a button object named after the method takes the click only while
	/// shown and enabled.</summary>
	static void Click(string method, string arg)
	{
		var button = GameObject.Find(method)?.GetComponent<dfControl>();
		if (button != null && (!button.IsVisible || !button.IsEnabled))
		{
			Console.WriteLine(method + " takes no click");
			return;
		}
		var receiver = Engine.Receiver(method);
		if (receiver == null)
			Console.WriteLine("nothing here has " + method);
		else if (arg == null)
			receiver.SendMessage(method);
		else
			receiver.SendMessage(method, arg);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel + ", pain " + ThrowScript.pain.ToString(CultureInfo.InvariantCulture));
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
			foreach (var control in o.GetComponents<dfControl>())
			{
				var state = (control.IsVisible ? "visible" : "hidden") + ", " + (control.IsEnabled ? "enabled" : "disabled") + ", opacity " + control.Opacity.ToString("0.##", CultureInfo.InvariantCulture);
				if (control is dfLabel label)
					state += ", text \"" + label.Text + "\"";
				if (control is dfSlider slider)
					state += ", value " + slider.Value.ToString("0", CultureInfo.InvariantCulture);
				Console.WriteLine("  " + o.name + ": " + state);
			}
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<dfControl>() == null))
		{
			var line = "  " + o.name + " at " + o.transform.position;
			if (o.rigidbody != null)
				line += ", velocity " + o.rigidbody.velocity + (o.rigidbody.isKinematic ? ", kinematic" : "");
			var animator = o.GetComponent<Animator>();
			if (animator != null && animator.triggers.Count > 0)
				line += ", triggers " + string.Join(" ", animator.triggers);
			var renderer = o.GetComponent<Renderer>();
			if (renderer != null)
				line += ", colours " + string.Join(" ", renderer.materials.Select(m => Colour(m.color)));
			Console.WriteLine(line);
		}
	}

	static string Colour(Color c)
	{
		return c.Equals(Color.white) ? "white" : c.Equals(Color.yellow) ? "yellow" : c.Equals(Color.red) ? "red" : c.ToString();
	}
}
