// Stand-in for the Unity engine's static services: Application, Time, QualitySettings, Screen,
// PlayerPrefs (kept in memory), Debug (the console), Caching, GUI and AudioListener.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate = -1;

		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Loads the level at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}

		public static void LoadLevel (string name)
		{
			int index = Engine.SceneIndex (name);
			if (index < 0)
				Debug.Log ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel (index);
		}

		public static void Quit ()
		{
			Debug.Log ("Application.Quit");
			Engine.quit = true;
		}

		/// <summary>
		/// There is no browser or store here: the URL is logged.
		/// </summary>
		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}
	}

	public static class Time
	{
		/// <summary>
		/// 0 stops scaled time, FixedUpdate and Invoke timers, not Update.
		/// </summary>
		public static float timeScale = 1f;
	}

	public static class QualitySettings
	{
		internal const int defaultLevel = 5;
		static int level = defaultLevel;

		public static int vSyncCount;
		public static int antiAliasing;
		public static int shadowCascades;
		public static float shadowDistance;

		public static string[] names
		{
			get { return new [] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; }
		}

		public static int GetQualityLevel ()
		{
			return level;
		}

		public static void SetQualityLevel (int index)
		{
			level = index;
		}
	}

	public static class Screen
	{
		public static int width = 480;
		public static int height = 800;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		/// <summary>
		/// Returns 0 for an absent key.
		/// </summary>
		public static int GetInt (string key)
		{
			ints.TryGetValue (key, out int value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Log (message == null ? "Null" : message.ToString ());
		}
	}

	public static class Caching
	{
		/// <summary>
		/// No asset bundles are downloaded here, so the cache is always empty.
		/// </summary>
		public static bool CleanCache ()
		{
			Debug.Log ("Caching.CleanCache");
			return true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		/// <summary>
		/// Nothing is drawn: the label is noted, and the button is clicked when the host clicked
		/// that label for this OnGUI pass.
		/// </summary>
		public static bool Button (Rect position, string text)
		{
			Engine.guiButtons.Add (text);
			if (Engine.guiClick != text)
				return false;
			Engine.guiClick = null;
			return true;
		}
	}
}
