// Stand-in for the Unity 4 engine's scripting API (UnityEngine), with the members the game's scripts
// and the host call. Nothing is drawn, heard or simulated: sounds, links and quitting are written as
// lines, a rigidbody keeps the forces added to it, an animator the triggers set on it. Engine.cs runs
// the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>A copy of the object and its scripts, named "...(Clone)", at that place.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(source.activeSelf);
			foreach (var c in source.components)
				if (!(c is Transform))
					copy.Attach(c.Copy());
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).dontDestroy = true;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool dontDestroy;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script && activeInHierarchy && !Engine.building)
				Engine.Send(script, "OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>OnEnable or OnDisable go to the scripts of this object and its children whose
		/// activeInHierarchy changes.</summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			var tree = Engine.objects.Where(o => o.IsUnder(this)).ToList();
			var was = tree.Select(o => o.activeInHierarchy).ToList();
			activeSelf = value;
			if (Engine.building)
				return;
			for (int i = 0; i < tree.Count; i++)
				if (was[i] != tree[i].activeInHierarchy)
					tree[i].Message(value ? "OnEnable" : "OnDisable", new object[0], false);
		}

		bool IsUnder(GameObject ancestor)
		{
			for (var t = transform; t != null; t = t.parent)
				if (t.gameObject == ancestor)
					return true;
			return false;
		}

		public void SendMessage(string methodName)
		{
			Message(methodName, new object[0], true);
		}

		public void SendMessage(string methodName, object value)
		{
			Message(methodName, new[] { value }, true);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Message(methodName, new[] { value }, options == SendMessageOptions.RequireReceiver);
		}

		internal bool Message(string methodName, object[] args, bool requireReceiver)
		{
			bool found = false;
			foreach (var script in GetComponents<MonoBehaviour>())
				found |= Engine.Send(script, methodName, args);
			if (!found && requireReceiver)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>The message goes to this object, then to each parent.</summary>
		public void SendMessageUpwards(string methodName)
		{
			bool found = false;
			for (var t = transform; t != null; t = t.parent)
				found |= t.gameObject.Message(methodName, new object[0], false);
			if (!found)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.AddTimer(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddTimer(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			Engine.CancelTimers(this);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Positions are world positions; nothing rotates objects here, so a local step of
	/// Translate is a world step.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material[] materials = new Material[0];
	}

	/// <summary>No physics runs: the forces added are kept as its velocity.</summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force;
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>Made by the host when it reports an impact.</summary>
	public class Collision
	{
		public Vector3 relativeVelocity { get; }

		public Collision(Vector3 relativeVelocity)
		{
			this.relativeVelocity = relativeVelocity;
		}
	}

	public class Animator : Component
	{
		public HashSet<string> triggers = new HashSet<string>();

		public void SetTrigger(string name)
		{
			triggers.Add(name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound: " + clip?.name + " at " + position);
		}
	}

	public class TextMesh : Component
	{
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { N = 110 }

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Engine.keysHeld.Contains(key);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.levelCount)
				Console.WriteLine("Level " + index + " couldn't be loaded because it is not in the build");
			else
				Engine.pendingLevel = index;
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL: " + url);
		}
	}

	/// <summary>Kept in memory, and in a file when the host names one; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		/// <summary>Stand-in only: the file that keeps the prefs between runs, a pref a line
		/// ("int" or "string", the key and the value, split by tabs). Naming it reads it.</summary>
		public static string file
		{
			get { return path; }
			set
			{
				path = value;
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path))
					{
						var words = line.Split('\t', 3);
						values[words[1]] = words[0] == "int" ? int.Parse(words[2]) : words[2];
					}
			}
		}

		/// <summary>Writes them all to the file on each change.</summary>
		static void Save()
		{
			if (path != null)
				File.WriteAllLines(path, values.Select(p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out var value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Save();
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out var value) && value is string s ? s : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
