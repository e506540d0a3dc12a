using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example's host afresh and reads what it writes.</summary>
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		Engine.Reset();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Engine.Reset();
	}

	protected string Output => output.ToString();

	protected int Count(string line) => Regex.Matches(Output, Regex.Escape(line)).Count;

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Host.Command(command);
	}

	protected static void Frame() => Engine.Step(Host.frame);

	/// <summary>Starts the host with the store and opens stage s (scene s+1).</summary>
	protected static void Stage(int s, string store = null)
	{
		Host.Start(store);
		Application.LoadLevel(s + 1);
		Frame();
	}

	/// <summary>Stage s with the ragdoll launched.</summary>
	protected static void Launched(int s)
	{
		Stage(s);
		Do("wait 3", "click jumper");
	}

	/// <summary>A scene object, active or not.</summary>
	protected static GameObject Obj(string name) => Engine.objects.First(o => o.name == name);

	protected static T Get<T>(string name) where T : Component => Obj(name).GetComponent<T>();

	protected static ThrowScript Thrower => Get<ThrowScript>("GameManager");
}
