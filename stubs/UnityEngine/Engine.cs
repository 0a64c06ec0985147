// Stand-in for the Unity engine's player loop, with the host's side of it that Unity's player does
// itself: the build list of scenes, stepping frames, feeding input, OnGUI clicks and collisions.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float fixedDeltaTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Component> components = new List<Component> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		static readonly List<string> sceneNames = new List<string> ();
		static readonly List<Action> sceneBuilders = new List<Action> ();
		static readonly PriorityQueue<(MonoBehaviour target, string method), (long due, long order)> invokes =
			new PriorityQueue<(MonoBehaviour, string), (long, long)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static long invokeOrder, now, fixedTimeLeft;
		static bool building;
		static string lastLine;
		static int repeats;
		internal static int levelToLoad = -1;
		internal static string guiClick;
		internal static readonly List<string> guiButtons = new List<string> ();

		/// <summary>
		/// Seconds of scaled time since the first scene loaded, kept in whole microseconds so that
		/// timers due at the same time tie exactly.
		/// </summary>
		public static double time
		{
			get { return now / 1e6; }
		}

		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool quit { get; internal set; }

		/// <summary>
		/// The labels of the GUI buttons drawn in the last OnGUI pass.
		/// </summary>
		public static IList<string> guiLabels
		{
			get { return guiButtons.AsReadOnly (); }
		}

		/// <summary>
		/// Adds the next scene of the build list; build creates its objects and wires them.
		/// </summary>
		public static void AddScene (string name, Action build)
		{
			sceneNames.Add (name);
			sceneBuilders.Add (build);
		}

		public static string SceneName (int index)
		{
			return sceneNames [index];
		}

		internal static int SceneIndex (string name)
		{
			return sceneNames.IndexOf (name);
		}

		public static void LoadFirstScene ()
		{
			LoadNow (0);
		}

		/// <summary>
		/// Starts a new player: no objects, scenes, timers, input, saved preferences or scores.
		/// </summary>
		public static void Reset ()
		{
			objects.Clear ();
			components.Clear ();
			destroyQueue.Clear ();
			sceneNames.Clear ();
			sceneBuilders.Clear ();
			invokes.Clear ();
			now = fixedTimeLeft = 0;
			levelToLoad = -1;
			quit = false;
			guiClick = lastLine = null;
			repeats = 0;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			QualitySettings.SetQualityLevel (QualitySettings.defaultLevel);
			PlayerPrefs.DeleteAll ();
			Social.boards.Clear ();
			Input.EndFrame ();
		}

		public static void PressKey (KeyCode key)
		{
			Input.down.Add (key);
		}

		public static void ReleaseKey (KeyCode key)
		{
			Input.up.Add (key);
		}

		/// <summary>
		/// Sets the one touch of the next frame.
		/// </summary>
		public static void Touch (Vector2 position, TouchPhase phase)
		{
			Input.Touch (position, phase);
		}

		/// <summary>
		/// GUI.Button with this label returns true in the next OnGUI pass.
		/// </summary>
		public static void ClickGui (string label)
		{
			guiClick = label;
		}

		/// <summary>
		/// Sends OnCollisionEnter to the scripts of both objects, as the physics would on contact.
		/// </summary>
		public static void Collide (GameObject a, GameObject b)
		{
			if (!a.activeInHierarchy || !b.activeInHierarchy)
				return;
			foreach (MonoBehaviour s in Behaviours (a))
				Call (s, "OnCollisionEnter", new Collision (b));
			foreach (MonoBehaviour s in Behaviours (b))
				Call (s, "OnCollisionEnter", new Collision (a));
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / fixedDeltaTime); i > 0 && !quit; i--)
				Frame (fixedDeltaTime);
		}

		/// <summary>
		/// One frame: Start at the time the last frame ended, FixedUpdate steps with the physics, Update, due Invokes, LateUpdate,
		/// OnGUI, then the destroys and a level load.
		/// </summary>
		public static void Frame (float deltaTime)
		{
			StartPending ();
			long step = Micros (deltaTime * Time.timeScale);
			now += step;
			fixedTimeLeft += step;
			while (fixedTimeLeft >= Micros (fixedDeltaTime)) {
				fixedTimeLeft -= Micros (fixedDeltaTime);
				Send ("FixedUpdate");
				foreach (Component c in components.ToArray ())
					if (c is Rigidbody body && !body.destroyed && body.gameObject.activeInHierarchy)
						body.Step (fixedDeltaTime);
			}
			StartPending ();
			Send ("Update");
			while (invokes.TryPeek (out var call, out var when) && when.due <= now) {
				invokes.Dequeue ();
				if (!call.target.destroyed && !Call (call.target, call.method))
					Debug.Log ("Trying to Invoke method: " + call.target.GetType ().Name + "." + call.method + " couldn't be called.");
			}
			Send ("LateUpdate");
			guiButtons.Clear ();
			Send ("OnGUI");
			guiClick = null;
			Input.EndFrame ();
			while (destroyQueue.Count > 0 || levelToLoad >= 0) {
				Object[] batch = destroyQueue.ToArray ();
				destroyQueue.Clear ();
				foreach (Object obj in batch)
					DestroyNow (obj);
				if (levelToLoad >= 0 && destroyQueue.Count == 0) {
					int level = levelToLoad;
					levelToLoad = -1;
					LoadNow (level);
				}
			}
		}

		/// <summary>
		/// Prints a log line; a line equal to the one before is only counted, as the console's
		/// Collapse does, and the count is printed by the next other line or FlushLog.
		/// </summary>
		internal static void Log (string line)
		{
			if (line == lastLine) {
				repeats++;
				return;
			}
			FlushLog ();
			lastLine = line;
			Console.WriteLine (line);
		}

		public static void FlushLog ()
		{
			if (repeats > 0)
				Console.WriteLine ("(the line above " + repeats + " more times)");
			repeats = 0;
			lastLine = null;
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay)
		{
			invokes.Enqueue ((target, method), (now + Micros (delay), invokeOrder++));
		}

		static long Micros (double seconds)
		{
			return (long)Math.Round (seconds * 1e6);
		}

		internal static void Awaken (GameObject go)
		{
			if (building || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour s && !s.awoken) {
					s.awoken = true;
					Call (s, "Awake");
				}
			foreach (Transform child in go.transform.children.ToArray ())
				Awaken (child.gameObject);
		}

		static IEnumerable<MonoBehaviour> Behaviours (GameObject go)
		{
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour s && !s.destroyed)
					yield return s;
		}

		static void StartPending ()
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour s && s.awoken && !s.started && !s.destroyed && s.enabled && s.gameObject.activeInHierarchy) {
					s.started = true;
					Call (s, "Start");
				}
		}

		static void Send (string message)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour s && s.started && !s.destroyed && s.enabled && s.gameObject.activeInHierarchy)
					Call (s, message);
		}

		/// <summary>
		/// Calls a method of any access by name; an exception it throws is logged and the frame
		/// goes on. Returns false when the script has no such method.
		/// </summary>
		static bool Call (MonoBehaviour target, string method, params object[] args)
		{
			Type type = target.GetType ();
			if (!methods.TryGetValue ((type, method), out MethodInfo m)) {
				for (Type t = type; m == null && t != typeof (MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == method && candidate.GetParameters ().Length == args.Length)
							m = candidate;
				methods [(type, method)] = m;
			}
			if (m == null)
				return false;
			try {
				m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (in " + type.Name + "." + method + ")");
			}
			return true;
		}

		static void DestroyNow (Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go) {
				foreach (Component c in go.components)
					c.destroyed = true;
				objects.Remove (go);
				components.RemoveAll (c => c.destroyed);
			} else if (obj is Component c) {
				c.gameObject.components.Remove (c);
				components.Remove (c);
			}
		}

		static GameObject Root (GameObject go)
		{
			return go.transform.parent == null ? go : Root (go.transform.parent.gameObject);
		}

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad, builds the scene, awakes its objects,
		/// then sends OnLevelWasLoaded to every script; Start follows in the next frame.
		/// </summary>
		static void LoadNow (int level)
		{
			foreach (GameObject go in objects.ToArray ())
				if (!Root (go).keep)
					DestroyNow (go);
			Application.loadedLevel = level;
			building = true;
			try {
				sceneBuilders [level] ();
			} finally {
				building = false;
			}
			foreach (GameObject go in objects.ToArray ())
				Awaken (go);
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour s && !s.destroyed && s.gameObject.activeInHierarchy)
					Call (s, "OnLevelWasLoaded", level);
		}
	}
}
