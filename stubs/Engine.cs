// Stand-in for Unity's player loop, which is not part of Unity's scripting API: the objects that form
// the scene, one frame at a time (Start, Update, Invoke timers, the scene load at the end of a frame),
// messages found by name on the scripts, the keys held down, and a reset of all of it for the tests.
// The host in example/ drives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		/// <summary>Makes the objects of scene n; Application.LoadLevel calls it.</summary>
		public static Action<int> sceneBuilder;
		public static int levelCount;
		public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;
		internal static int pendingLevel = -1;
		internal static bool building;
		static double clock;
		static List<Timer> timers = new List<Timer>();
		static List<Action> nextFrame = new List<Action>();

		class Timer
		{
			public MonoBehaviour script;
			public string method;
			public double due;
			public float rate;
		}

		/// <summary>One frame of the given length.</summary>
		public static void Step(float seconds)
		{
			clock += seconds;
			Time.deltaTime = seconds;
			Time.time = (float)clock;
			var answers = nextFrame;
			nextFrame = new List<Action>();
			foreach (var answer in answers)
				answer();
			StartAll();
			foreach (var script in Scripts())
				if (script.started && script.gameObject.activeInHierarchy)
					Send(script, "Update");
			RunTimers();
			if (pendingLevel >= 0)
				Load(pendingLevel);
			StartAll();
		}

		/// <summary>What a store's dialog answers once it is closed, on the next frame.</summary>
		internal static void Later(Action answer)
		{
			nextFrame.Add(answer);
		}

		/// <summary>The first active object that has a script with this method, for the host's clicks.</summary>
		public static GameObject Receiver(string method)
		{
			return objects.FirstOrDefault(o => o.activeInHierarchy && o.GetComponents<MonoBehaviour>().Any(s => Method(s.GetType(), method, 1) != null));
		}

		public static void Reset()
		{
			foreach (var o in objects.ToList())
				if (o.activeInHierarchy)
					o.Message("OnDisable", new object[0], false);
			objects.Clear();
			timers.Clear();
			nextFrame.Clear();
			keysHeld.Clear();
			clock = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			pendingLevel = -1;
			quit = false;
			Application.loadedLevel = 0;
			PlayerPrefs.DeleteAll();
			GoogleIAB.purchasesPay = false;
			GoogleIAB.owned.Clear();
			AmazonIAP.purchasesPay = false;
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
		}

		static void StartAll()
		{
			foreach (var script in Scripts())
				if (!script.started && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					Send(script, "Start");
				}
		}

		static void RunTimers()
		{
			for (;;)
			{
				var timer = timers.Where(t => t.due <= clock + 1e-6).OrderBy(t => t.due).FirstOrDefault();
				if (timer == null)
					return;
				if (timer.rate > 0)
					timer.due += timer.rate;
				else
					timers.Remove(timer);
				Send(timer.script, timer.method);
			}
		}

		static void Load(int level)
		{
			pendingLevel = -1;
			foreach (var o in objects.ToList())
			{
				var root = o.transform;
				while (root.parent != null)
					root = root.parent;
				if (root.gameObject.dontDestroy)
					continue;
				if (o.activeInHierarchy)
					o.Message("OnDisable", new object[0], false);
				objects.Remove(o);
			}
			timers.RemoveAll(t => !objects.Contains(t.script.gameObject));
			Application.loadedLevel = level;
			int first = objects.Count;
			building = true;
			sceneBuilder(level);
			building = false;
			foreach (var o in objects.Skip(first).ToList())
				if (o.activeInHierarchy)
					o.Message("OnEnable", new object[0], false);
		}

		internal static void AddTimer(MonoBehaviour script, string method, float time, float rate)
		{
			timers.Add(new Timer { script = script, method = method, due = clock + time, rate = rate });
		}

		internal static void CancelTimers(MonoBehaviour script)
		{
			timers.RemoveAll(t => t.script == script);
		}

		/// <summary>Calls the script's method of that name, private ones included, with the arguments
		/// it takes; false when it has none.</summary>
		internal static bool Send(MonoBehaviour script, string method, params object[] args)
		{
			var found = Method(script.GetType(), method, args.Length);
			if (found == null)
				return false;
			try
			{
				found.Invoke(script, found.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception in " + script.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
			return true;
		}

		static MethodInfo Method(Type type, string name, int args)
		{
			for (var t = type; t != null; t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= args)
						return m;
			return null;
		}
	}
}
