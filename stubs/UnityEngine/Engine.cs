// Stand-in for the Unity engine: the frame loop the host drives, scene loading, time, input,
// randomness, the application, saved preferences and resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's handle on the engine: scene builders by name, Start, one Frame at a time.
	/// </summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pendingLevel;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static double time, fixedTime;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; }

		public static IEnumerable<GameObject> Roots => objects.Where(o => o.transform.parent is null);

		/// <summary>Forgets every object and all state, then loads the scene.</summary>
		public static void Start(string scene)
		{
			foreach (var o in objects) o.dead = true;
			objects.Clear();
			routines.Clear();
			time = fixedTime = 0;
			Time.timeScale = 1;
			Input.mousePosition = new Vector3(0, 0, 0);
			Input.touchCount = 0;
			Input.keysUp.Clear();
			GUI.click = null;
			GUI.Buttons.Clear();
			AudioSource.Played.Clear();
			Application.openedURL = null;
			Application.quitRequested = false;
			PlayerPrefs.values = null;
			Physics.touching.Clear();
			Load(scene);
		}

		/// <summary>One frame of 1/60 s; true when it ended by loading a level.</summary>
		public static bool Frame()
		{
			Time.deltaTime = Time.timeScale / 60f;
			time += Time.deltaTime;
			for (fixedTime += Time.deltaTime; Time.timeScale > 0 && fixedTime >= 0.02 - 1e-6; fixedTime -= 0.02)
			{
				SendAll("FixedUpdate");
				Physics.Step();
			}
			SendAll("Update");
			foreach (var r in routines.ToList())
			{
				if (r.owner.Dead) routines.Remove(r);
				else if (!Pending(r.owner.gameObject) && time >= r.at - 1e-6) Advance(r);
			}
			// As in Unity, a click is an event pass of OnGUI of its own, before the pass that draws.
			if (GUI.click != null) SendAll("OnGUI");
			GUI.click = null;
			GUI.Buttons.Clear();
			SendAll("OnGUI");
			Input.keysUp.Clear();
			foreach (var o in objects) o.dead = Pending(o);
			objects.RemoveAll(o => o.dead);
			if (pendingLevel == null) return false;
			Load(pendingLevel);
			return true;
		}

		static void Load(string scene)
		{
			pendingLevel = null;
			foreach (var o in objects) o.dead = !Root(o).keep;
			objects.RemoveAll(o => o.dead);
			Application.loadedLevelName = scene;
			int count = objects.Count;
			Scenes[scene]();
			Awake(objects.Skip(count).ToList());
		}

		internal static GameObject Root(GameObject o) => o.transform.parent is null ? o : Root(o.transform.parent.gameObject);

		/// <summary>Destroyed this frame, itself or through a parent.</summary>
		internal static bool Pending(GameObject o) => o.pending || (!(o.transform.parent is null) && Pending(o.transform.parent.gameObject));

		internal static void Awake(List<GameObject> made)
		{
			foreach (var o in made) Send(o, "Awake");
		}

		static void SendAll(string message)
		{
			foreach (var o in objects.ToList())
				foreach (var c in o.components.ToList())
					if (c is MonoBehaviour b && b.enabled && !Pending(o)) Call(c, message);
		}

		internal static void Send(GameObject o, string message, params object[] args)
		{
			foreach (var c in o.components.ToList()) Call(c, message, args);
		}

		static void Call(Component c, string name, object[] args = null)
		{
			if (!methods.TryGetValue((c.GetType(), name), out var m))
				methods[(c.GetType(), name)] = m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) => Advance(new Routine { owner = owner, body = body });

		static void Advance(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext()) return;
			r.at = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			routines.Add(r);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static int touchCount;
		/// <summary>Keys released this frame, set by the host.</summary>
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static int seed { set { generator = new System.Random(value); } }
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>What the game asked the host for since the host last looked.</summary>
		public static string openedURL;
		public static bool quitRequested;

		public static void LoadLevel(string name) => Engine.pendingLevel = name;
		public static void OpenURL(string url) => openedURL = url;
		public static void Quit() => quitRequested = true;

		/// <summary>GAME_DATA_PATH when set, so that tests and tries start afresh.</summary>
		public static string persistentDataPath
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("GAME_DATA_PATH")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Asteroid_Flight");
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values;
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs");

		static Dictionary<string, int> Values => values ??= File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void Save() => File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> items = new Dictionary<string, Object>();

		public static Object Load(string path) => items.TryGetValue(path, out var o) ? o : null;

		/// <summary>The host's assets; a registered GameObject becomes a prefab, out of the scene.</summary>
		public static void Register(string path, Object asset)
		{
			items[path] = asset;
			Engine.objects.RemoveAll(o => Engine.Root(o) == asset);
		}
	}
}
