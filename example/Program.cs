// The program's start, doing Unity's part: it loads scene 0 of the build list, runs the player
// loop and takes typed commands, one a line, from standard input until it ends or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static class Program
	{
		/// <summary>
		/// Index of the scene Announce last printed; -1 means none, so the first Announce after
		/// Start always prints, and Start resets it so that a restarted run prints scene 0 again.
		/// </summary>
		static int shownLevel = -1;

		public static void Main ()
		{
			Start ();
			string line;
			// Quit is tested before each read, so no further line is read once the game quits; end
			// of input (null) also ends the run.
			while (!Engine.quit && (line = Console.ReadLine ()) != null)
				Execute (line);
		}

		public static void Start ()
		{
			Scenes.Register ();
			Engine.LoadFirstScene ();
			shownLevel = -1;
			Announce ();
		}

		/// <summary>
		/// Runs one command: wait S, click NAME [VALUE], gui LABEL, key escape, roll DX, swipe DY,
		/// knock N or show.
		/// </summary>
		public static void Execute (string line)
		{
			// Splits into at most two parts, the command and the rest, so "click Speed 12.5" gives
			// "click" and "Speed 12.5", and Click splits the rest again.
			string[] words = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string argument = words.Length > 1 ? words [1].Trim () : "";
			switch (words.Length == 0 ? "" : words [0]) {
			case "":
				break;
			case "wait":
				// Number throws on text that is not a number, and Execute does not catch it.
				Engine.Run (Number (argument));
				break;
			case "click":
				Click (argument);
				break;
			case "gui":
				Engine.ClickGui (argument);
				Engine.Frame (Engine.fixedDeltaTime);
				break;
			// Any other key falls to default and is reported as an unknown command.
			case "key" when argument == "escape":
				Engine.PressKey (KeyCode.Escape);
				// The key goes down in one frame and up in the next, since Input clears both sets
				// at each frame's end and GetKeyDown holds for that one frame only.
				Engine.Frame (Engine.fixedDeltaTime);
				Engine.ReleaseKey (KeyCode.Escape);
				Engine.Frame (Engine.fixedDeltaTime);
				break;
			case "roll":
				// Starts at the ball's screen point when both the ball and a main camera exist,
				// else at the screen centre; with the ball at (100, 50), "roll 40" touches (100,
				// 50), (140, 50), then (140, 350).
				Vector2 ball = Scenes.ball && Camera.main ? (Vector2)Camera.main.WorldToScreenPoint (Scenes.ball.transform.position) : Centre ();
				Touches (ball, new Vector2 (ball.x + Number (argument), ball.y), new Vector2 (ball.x + Number (argument), ball.y + 300f));
				break;
			case "swipe":
				Vector2 centre = Centre ();
				// Moves halfway up, then ends the full distance up: with the centre at (400, 300),
				// "swipe 200" touches (400, 300), (400, 400), (400, 500).
				Touches (centre, new Vector2 (centre.x, centre.y + Number (argument) / 2f), new Vector2 (centre.x, centre.y + Number (argument)));
				break;
			case "knock":
				Knock (int.Parse (argument));
				break;
			case "show":
				Show ();
				break;
			default:
				Console.WriteLine ("unknown command: " + line);
				break;
			}
			// Prints any collapsed repeat count now, so lines from one command are not counted
			// with the next, then names the scene if the command changed it.
			Engine.FlushLog ();
			Announce ();
		}

		static float Number (string text)
		{
			// Invariant culture, so "0.5" reads the same whatever the machine's locale.
			return float.Parse (text, CultureInfo.InvariantCulture);
		}

		static Vector2 Centre ()
		{
			return new Vector2 (Screen.width / 2f, Screen.height / 2f);
		}

		static void Announce ()
		{
			if (Application.loadedLevel != shownLevel) {
				shownLevel = Application.loadedLevel;
				Console.WriteLine ("scene " + shownLevel + " " + Engine.SceneName (shownLevel));
			}
		}

		static void Click (string argument)
		{
			// The button name, then an optional value that is passed on as null when missing.
			string[] words = argument.Split (' ', 2);
			if (!Scenes.buttons.TryGetValue (words [0], out Action<string> onClick)) {
				Console.WriteLine ("no button " + words [0] + " in this scene");
				return;
			}
			// A handler's exception is logged, and the frame below still runs.
			try {
				onClick (words.Length > 1 ? words [1] : null);
			} catch (Exception e) {
				Debug.Log (e.GetType ().Name + ": " + e.Message);
			}
			// One frame after the click lets Update and the other messages act on what the handler
			// changed.
			Engine.Frame (Engine.fixedDeltaTime);
		}

		/// <summary>
		/// One touch: it begins, moves and ends, a frame each.
		/// </summary>
		static void Touches (Vector2 begin, Vector2 move, Vector2 end)
		{
			Engine.Touch (begin, TouchPhase.Began);
			Engine.Frame (Engine.fixedDeltaTime);
			Engine.Touch (move, TouchPhase.Moved);
			Engine.Frame (Engine.fixedDeltaTime);
			Engine.Touch (end, TouchPhase.Ended);
			Engine.Frame (Engine.fixedDeltaTime);
		}

		/// <summary>
		/// The physics' part: tips n standing pins of the last rack that has any, and reports the
		/// ball's contact with the first of them.
		/// </summary>
		static void Knock (int n)
		{
			// Later racks overwrite earlier ones, so the last rack in list order with a standing
			// pin wins: if Pins has none up and pins3 has four, those four are used.
			GameObject[] standing = new GameObject[0];
			foreach (GameObject[] rack in Scenes.racks) {
				GameObject[] up = rack.Where (Standing).ToArray ();
				if (up.Length > 0)
					standing = up;
			}
			// The contact reaches the scripts before any pin tips, and only when at least one pin
			// is tipped and stands.
			if (n > 0 && standing.Length > 0)
				Engine.Collide (Scenes.ball, standing [0]);
			// Take tips every standing pin when n exceeds their count.
			foreach (GameObject pin in standing.Take (n))
				pin.transform.eulerAngles = new Vector3 (90f, 0f, 0f);
			Engine.Frame (Engine.fixedDeltaTime);
		}

		static bool Standing (GameObject pin)
		{
			// A pin counts as standing only while it exists, is active in the hierarchy and its x
			// angle is exactly 0; Knock sets 90.
			return pin && pin.activeInHierarchy && pin.transform.eulerAngles.x == 0f;
		}

		/// <summary>
		/// A score card cell as shown: "." while it is blank.
		/// </summary>
		public static string Cell (Text cell)
		{
			return cell.text == "" ? "." : cell.text;
		}

		static void Show ()
		{
			List<string> roots = new List<string> ();
			foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject> ())
				if (go.transform.parent == null)
					roots.Add (go.name);
			Console.WriteLine ("scene " + Application.loadedLevel + " " + Engine.SceneName (Application.loadedLevel) + " at " + Engine.time.ToString ("0.00", CultureInfo.InvariantCulture) + " s; objects: " + string.Join (", ", roots));
			if (Scenes.ball) {
				Console.WriteLine ("Count " + Newthrow.Count + ", thrown " + Newthrow.thrown + ", standing pins " +
					Scenes.racks.Sum (rack => rack.Count (Standing)));
				List<string> frames = new List<string> ();
				// Frame f uses cells 2f and 2f+1, so f = 3 reads cells 6 and 7; the tenth frame (f
				// = 9) adds cell 20, the twenty-first.
				for (int f = 0; f < 10; f++)
					frames.Add (Cell (Scenes.cells [2 * f]) + " " + Cell (Scenes.cells [2 * f + 1]) + (f == 9 ? " " + Cell (Scenes.cells [20]) : ""));
				Console.WriteLine ("balls:  " + string.Join (" | ", frames));
				Console.WriteLine ("totals: " + string.Join (" | ", Scenes.totals.Select (Cell)));
			}
			// Leaves out the score card's cells and totals, which are printed above, as well as
			// disabled or empty texts.
			IEnumerable<string> texts = UnityEngine.Object.FindObjectsOfType<Text> ()
				.Where (t => t.enabled && t.text != "" && Array.IndexOf (Scenes.cells, t) < 0 && Array.IndexOf (Scenes.totals, t) < 0)
				.Select (t => t.name + " \"" + t.text + "\"");
			Console.WriteLine ("texts: " + string.Join (", ", texts));
			IEnumerable<string> states = UnityEngine.Object.FindObjectsOfType<Animator> ()
				.Where (a => a.state != null).Select (a => a.name + " " + a.state + (a.enabled ? "" : " (disabled)"));
			Console.WriteLine ("animators: " + string.Join (", ", states));
			IEnumerable<string> cameras = UnityEngine.Object.FindObjectsOfType<Camera> ().Where (c => c.enabled).Select (c => c.name);
			Console.WriteLine ("volume " + AudioListener.volume + ", ball " + (Scenes.ball ? Scenes.ball.GetComponent<Renderer> ().material.name : "-") +
				", cameras " + string.Join (" ", cameras) + ", time scale " + Time.timeScale + ", best score " + PlayerPrefs.GetInt ("HighestScore") +
				", quality " + QualitySettings.names [QualitySettings.GetQualityLevel ()]);
			if (Engine.guiLabels.Count > 0)
				Console.WriteLine ("gui: " + string.Join (" | ", Engine.guiLabels));
		}
	}
}
