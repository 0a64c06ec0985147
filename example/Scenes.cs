// The host's part: the four scenes of the build list, built as Unity would load them, with every
// public field a script reads wired as the scene would wire it. The game's rules stay in src/.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Each builder clears buttons first, so the dictionary holds only the loaded scene's buttons;
	/// Engine runs the builder while loading and wakes the new objects after it returns.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// The UI buttons of the loaded scene by name, wired as their onClick would be; the argument
		/// is the value the button passes, if any.
		/// </summary>
		public static readonly Dictionary<string, Action<string>> buttons = new Dictionary<string, Action<string>> ();

		/// <summary>
		/// The pins of scene1's racks: the first rack, then pins1 to pins12.
		/// </summary>
		public static readonly List<GameObject[]> racks = new List<GameObject[]> ();
		/// <summary>
		/// Set only by Lane; the other builders leave it as it was.
		/// </summary>
		public static GameObject ball;
		/// <summary>
		/// Two cells a frame for frames one to nine and three for the tenth: 2 × 9 + 3 = 21; totals
		/// hold one per frame.
		/// </summary>
		public static readonly Text[] cells = new Text[21];
		public static readonly Text[] totals = new Text[10];

		public static void Register ()
		{
			// Registration order is the build index: splash 0, StartScreenAnim 1, scene1 2,
			// Gameoverscene 3, and Engine loads index 0 first.
			Engine.AddScene ("splash", Splash);
			Engine.AddScene ("StartScreenAnim", StartScreen);
			Engine.AddScene ("scene1", Lane);
			Engine.AddScene ("Gameoverscene", GameOver);
		}

		static GameObject Make (string name, Transform parent = null)
		{
			GameObject go = new GameObject (name);
			if (parent != null)
				go.transform.SetParent (parent);
			return go;
		}

		static T Add<T> (string name, Transform parent = null) where T : Component, new ()
		{
			return Make (name, parent).AddComponent<T> ();
		}

		static Text Label (string name, string text, Transform parent = null)
		{
			Text label = Add<Text> (name, parent);
			label.text = text;
			return label;
		}

		static GameObject Animated (string name)
		{
			GameObject go = Make (name);
			go.AddComponent<Animator> ();
			return go;
		}

		static Camera View (string name, Vector3 position, bool enabled)
		{
			Camera view = Add<Camera> (name);
			view.gameObject.tag = "MainCamera";
			view.transform.position = position;
			view.enabled = enabled;
			return view;
		}

		/// <summary>
		/// Sets a numbered field, as the scene's serialized data does.
		/// </summary>
		static void Wire (object script, string field, object value)
		{
			// Type.GetField finds public fields only; a name that is not found gives null, and
			// SetValue then throws.
			script.GetType ().GetField (field).SetValue (script, value);
		}

		static void Splash ()
		{
			buttons.Clear ();
			Add<SplashImage> ("SplashImage");
		}

		static void StartScreen ()
		{
			buttons.Clear ();
			Startscreen menu = Add<Startscreen> ("Startscreen");
			menu.Loading = Label ("Loading", "Loading...");
			menu.Share = Add<Button> ("ShareButton");
			ShareApp share = Add<ShareApp> ("ShareApp");
			GameAudio sound = Add<GameAudio> ("SoundToggle");
			RetrieveScore leaderboard = Add<RetrieveScore> ("RetrieveScore");
			// The start screen's buttons take no value, so each handler ignores its argument.
			buttons ["Play"] = _ => menu.changeToScene ();
			buttons ["Exit"] = _ => menu.exit ();
			buttons ["RateUs"] = _ => menu.RateUsButton ();
			buttons ["MoreApps"] = _ => menu.MoreApps ();
			buttons ["NoAds"] = _ => menu.NoAdButton ();
			buttons ["Share"] = _ => share.shareText ();
			buttons ["Sound"] = _ => sound.OnPointerClick (new PointerEventData ());
			buttons ["Leaderboard"] = _ => leaderboard.ShowHighScore ();
		}

		static void Lane ()
		{
			buttons.Clear ();
			racks.Clear ();
			// The same material also goes to panel.aluminium below.
			Material aluminium = new Material { name = "Aluminium" };
			ball = Make ("Ball");
			ball.tag = "Player";
			ball.transform.position = new Vector3 (0f, 0.135f, -5.7f);
			ball.AddComponent<Rigidbody> ().isKinematic = true;
			ball.AddComponent<AudioSource> ();
			ball.AddComponent<Collider> ().radius = 0.11f;
			ball.AddComponent<Renderer> ().material = aluminium;
			Newthrow thrower = ball.AddComponent<Newthrow> ();
			thrower.ballthrowsound = new AudioClip { name = "BallThrow" };
			thrower.ballcollidesound = new AudioClip { name = "BallCollide" };
			thrower.camera1 = View ("Camera1", new Vector3 (0f, 0.6f, -6.7f), true);
			thrower.camera1.gameObject.AddComponent<CameraScript> ().target = ball.transform;
			thrower.camera2 = View ("Camera2", new Vector3 (0f, 0.9f, 4.5f), true);
			thrower.camera3 = View ("Camera3", new Vector3 (0f, 0.6f, -7f), false);
			thrower.draghor = Label ("DragHint", "Drag the ball to aim");
			thrower.dragvert = Label ("SwipeHint", "Swipe up to throw");
			thrower.speedvert = Label ("SpeedHint", "Set the speed");
			thrower.finger1 = Add<Image> ("Finger1");
			thrower.finger2 = Add<Image> ("Finger2");
			thrower.finger3 = Add<Image> ("Finger3");

			List<Counting> counters = new List<Counting> ();
			List<GameObject> rackObjects = new List<GameObject> ();
			// Thirteen racks: r = 0 is "Pins", the only one left active, and r = 1 to 12 are pins1
			// to pins12, which start inactive.
			for (int r = 0; r <= 12; r++) {
				GameObject rack = Make (r == 0 ? "Pins" : "pins" + r);
				GameObject[] pins = new GameObject[10];
				for (int p = 0, row = 0; p < 10; p++) {
					// The row goes up at the triangular numbers 1, 3 and 6, giving rows of 1, 2, 3
					// and 4 pins.
					if (p == (row + 1) * (row + 2) / 2)
						row++;
					pins [p] = Make ("Pin" + (p + 1), rack.transform);
					pins [p].tag = "Pins";
					// x is the place in the row minus half the row, times 0.3: pin 4 (p = 3, row
					// 2) gives (3 − 3 − 1) × 0.3 = −0.3, and pin 10 (p = 9, row 3) gives (9 − 6 −
					// 1.5) × 0.3 = 0.45; each row sits 0.26 further in z.
					pins [p].transform.position = new Vector3 ((p - row * (row + 1) / 2 - row / 2f) * 0.3f, 0.19f, 6.5f + row * 0.26f);
					Rigidbody body = pins [p].AddComponent<Rigidbody> ();
					body.isKinematic = true;
					body.mass = 1.5f;
					// One Counting for each of the 130 pins; every one is wired below with all
					// twelve extra racks.
					counters.Add (pins [p].AddComponent<Counting> ());
				}
				rack.SetActive (r == 0);
				racks.Add (pins);
				rackObjects.Add (rack);
			}

			ScoreOnScreen card = Add<ScoreOnScreen> ("ScoreCard");
			// Sets field score i by reflection and stores the same label in cells[i − 1]; the
			// totals below do the same.
			for (int i = 1; i <= 21; i++)
				Wire (card, "score" + i, cells [i - 1] = Label ("score" + i, null, card.transform));
			for (int i = 1; i <= 10; i++)
				Wire (card, "total" + i, totals [i - 1] = Label ("total" + i, null, card.transform));
			Score10 popup = Add<Score10> ("PinsPopup");
			popup.gameObject.AddComponent<Animator> ();
			popup.Animate1 = Label ("PinsText", null, popup.transform);
			StrikeSpare strike = Add<StrikeSpare> ("Strike");
			strike.gameObject.AddComponent<Animator> ();
			Add<SpareAnimScript> ("Spare").gameObject.AddComponent<Animator> ();
			for (int i = 1; i <= 12; i++) {
				// rackObjects[i] for i from 1 to 12 is pinsi; the first rack, "Pins", goes to none
				// of these fields.
				Wire (strike, "pins" + i, rackObjects [i]);
				foreach (Counting counter in counters)
					Wire (counter, "pins" + i, rackObjects [i]);
			}

			GameObject panelObject = Make ("PausePanel");
			// The panel's audio source is playing from the moment the scene loads.
			panelObject.AddComponent<AudioSource> ().Play ();
			PausePanel panel = panelObject.AddComponent<PausePanel> ();
			panel.pauseMenuPanel = Animated ("PauseMenu");
			panel.Last3Throw = Animated ("Last3Throw");
			panel.PinsClear = Animated ("PinsClear");
			panel.Sphere = ball;
			panel.aluminium = aluminium;
			panel.black = new Material { name = "Black" };
			panel.red = new Material { name = "Red" };
			panel.green = new Material { name = "Green" };
			panel.blue = new Material { name = "Blue" };
			panel.restartpanel = Make ("RestartPopup");
			// The restart popup starts hidden.
			panel.restartpanel.SetActive (false);
			// The panel gets the thrower's own hint labels and finger images, not copies.
			panel.finger1 = thrower.finger1;
			panel.finger2 = thrower.finger2;
			panel.finger3 = thrower.finger3;
			panel.demo1 = thrower.draghor;
			panel.demo2 = thrower.dragvert;
			panel.speedvert = thrower.speedvert;
			panel.buttonOn = new Sprite { name = "SoundOn" };
			panel.buttonOff = new Sprite { name = "SoundOff" };
			panel.SoundButton = Add<Button> ("SoundButton");
			// The sound button starts showing the sound-on sprite.
			panel.SoundButton.gameObject.AddComponent<Image> ().sprite = panel.buttonOn;
			Add<ObjectRetain> ("Retained");
			Add<DestroyOnLoad> ("DestroyedOnLoad");

			buttons ["Pause"] = _ => panel.PauseGame ();
			buttons ["Resume"] = _ => panel.UnpauseGame ();
			buttons ["Restart"] = _ => panel.RestartPopup ();
			buttons ["Yes"] = _ => panel.OnYesClick ();
			buttons ["No"] = _ => panel.OnNoClick ();
			buttons ["MainMenu"] = _ => panel.mainmenu ();
			buttons ["Black"] = _ => panel.BlackColor ();
			buttons ["White"] = _ => panel.WhiteColorMethod ();
			buttons ["Red"] = _ => panel.RedColorMethod ();
			buttons ["Green"] = _ => panel.GreenColorMethod ();
			buttons ["Blue"] = _ => panel.BlueColorBall ();
			buttons ["Sound"] = _ => panel.AudioSettings ();
			// A Speed click with no value passes null to float.Parse, which throws; Program.Click
			// catches and logs it.
			buttons ["Speed"] = value => thrower.BallThrowSpeed (float.Parse (value, System.Globalization.CultureInfo.InvariantCulture));
			buttons ["View2"] = _ => thrower.cameraMethod ();
			buttons ["View3"] = _ => thrower.cameraMethodTwo ();
		}

		static void GameOver ()
		{
			buttons.Clear ();
			Gameoverscript over = Add<Gameoverscript> ("Gameover");
			// Both labels start with null text; Gameoverscript.Start fills them in.
			over.FinalScore = Label ("FinalScore", null);
			over.HighestScore = Label ("HighestScore", null);
			Add<Pause> ("Pause");
		}
	}
}
