// A plain stand-in for the Unity engine: only what the scripts call, plus the host's side
// (new GameObject, AddComponent, SendMessage and PlayFrame) that plays Unity's part.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		// A destroyed or missing object tests false, as in if(XFire).
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			// Only this object is cloned, with shallow MemberwiseClone copies of its components
			// and a fresh Transform at the given position; Unity also copies the children and
			// applies the rotation, which is ignored here.
			var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
			clone.SetActive(original.activeSelf);
			clone.transform.position = position;
			foreach (var c in original.components.Where(c => !(c is Transform)))
			{
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}

		public static void Destroy (GameObject obj)
		{
			// Removal happens at once here, while Unity destroys at the end of the frame; children
			// and the components' own flags are left as they are, so a component still tests true.
			GameObject.scene.Remove(obj);
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		internal List<Component> components = new List<Component>();

		public string name;
		/// <summary>
		/// Any tag string is accepted, unlike Unity, which throws on a tag not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>
		/// Only this object's own flag changes, so its children stay visible to Find and PlayFrame,
		/// unlike Unity's activeInHierarchy.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T> () where T : Component, new()
		{
			// Awake and OnEnable are not called, while Unity runs them inside AddComponent; Start
			// waits for the next PlayFrame.
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find (string name) { return scene.FirstOrDefault(o => o.activeSelf && o.name == name); }

		public static GameObject FindGameObjectWithTag (string tag) { return scene.FirstOrDefault(o => o.activeSelf && o.tag == tag); }

		// Calls the method, public or private, on each behaviour of this object.
		public void SendMessage (string methodName, object value)
		{
			// A missing method is skipped silently, while Unity's default option logs an error
			// when no receiver is found.
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) Call(b, methodName, value);
		}

		static void Call (MonoBehaviour b, string methodName, params object[] args)
		{
			b.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(b, args);
		}

		// Plays one frame: Start once before the first Update, then Update, then the coroutines.
		public static void PlayFrame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			// started.Add is true only the first time, so each behaviour gets Start once, even
			// across scenes; enabled is never read, unlike Unity, which skips disabled behaviours.
			foreach (var b in Behaviours().Where(started.Add)) Call(b, "Start");
			foreach (var b in Behaviours()) if (b.gameObject && b.gameObject.activeSelf) Call(b, "Update");
			// A routine resumes each frame whatever it yielded, is dropped once its owner is
			// destroyed and is only paused while the owner is inactive; Unity waits by the yielded
			// value and stops coroutines on deactivation.
			routines.RemoveAll(r => !r.owner.gameObject || (r.owner.gameObject.activeSelf && !r.routine.MoveNext()));
		}

		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			// ToList takes a snapshot, so objects made during a pass don't break the loop and wait
			// for the next frame.
			return scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }

		// This object first, then the objects whose transform has it as parent.
		public T GetComponentInChildren<T> () where T : class
		{
			// Children are found by scanning the scene for a matching parent, depth first, and
			// inactive ones are included, unlike Unity's default, which skips them.
			return GetComponent<T>() ?? GameObject.scene.Where(o => o.transform.parent == transform)
				.Select(o => o.transform.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs to the first yield now, and is resumed once a frame after.
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext()) GameObject.routines.Add((this, routine));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
		/// <summary>
		/// This is a plain field: setting it neither moves the child nor makes it follow, and
		/// positions stay world positions.
		/// </summary>
		public Transform parent;

		public void LookAt (Transform target)
		{
			var d = new Vector3(target.position.x - position.x, target.position.y - position.y, target.position.z - position.z);
			// From (0, 0, 0) to (3, 0, 4), d has length 5, giving forward (0.6, 0, 0.8); at zero
			// distance the old forward is kept.
			if (d.magnitude > 0) forward = new Vector3(d.x / d.magnitude, d.y / d.magnitude, d.z / d.magnitude);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public static class Mathf
	{
		public static float Round (float f) { return (float)System.Math.Round(f); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log (object message) { System.Console.WriteLine(message); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Behaviour { }

	public class SphereCollider : Collider { }

	public class Collision
	{
		public Vector3 relativeVelocity;
		public GameObject gameObject;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> flags = new Dictionary<string, bool>();
		public void SetBool (string name, bool value) { flags[name] = value; }
		public bool GetBool (string name) { return flags.TryGetValue(name, out var value) && value; }
	}

	// Saved as key=value lines in PlayerPrefs.txt in the working directory.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Load ()
		{
			// The file is read on every call; lines split at the first '=', lines without one are
			// dropped, and a later duplicate key wins.
			return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2)
				.GroupBy(p => p[0]).ToDictionary(g => g.Key, g => g.Last()[1]) : new Dictionary<string, string>();
		}

		public static string GetString (string key) { return Load().TryGetValue(key, out var value) ? value : ""; }

		public static int GetInt (string key) { int.TryParse(GetString(key), out var value); return value; }

		public static void SetInt (string key, int value)
		{
			var prefs = Load();
			prefs[key] = value.ToString();
			// Each SetInt rewrites the whole file at once, while Unity writes to disk on Save or
			// on quit.
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; } = "";

		// Ends the current scene; the scenes themselves are not written.
		public static void LoadLevel (string name)
		{
			foreach (var o in GameObject.scene.ToList()) Object.Destroy(o);
			loadedLevelName = name;
			System.Console.WriteLine("Loaded scene " + name);
		}

		public static void Quit () { System.Console.WriteLine("The player quits"); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		/// <summary>
		/// value is not clamped to 0..maxValue, unlike Unity's Slider, which clamps it on set.
		/// </summary>
		public float value;
		public float maxValue = 1;
	}
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager { }
}
