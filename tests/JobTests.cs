// One test a job of DESIGN.md, through the example's scenes and the stand-in's player loop, and
// tests of the branches those jobs rest on.
using System;
using System.IO;
using System.Linq;
using Example;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class JobTests
	{
		static readonly string[] lane = { "wait 3", "click Play", "wait 1" };

		static Newthrow Thrower
		{
			get { return Scenes.ball.GetComponent<Newthrow> (); }
		}

		[Fact]
		public void SplashLoadsTheStartScreenAfterThreeSeconds ()
		{
			Play.Start ("wait 2.98");
			Assert.Equal (0, Application.loadedLevel);
			Assert.Contains ("scene 1 StartScreenAnim", Play.More ("wait 0.02"));
		}

		[Fact]
		public void StartScreenZeroesTheCountersAndItsButtonsOpenThePlayLoadAndQuit ()
		{
			Play.Start ("wait 2.98");
			Newthrow.Count = 5;
			Newthrow.thrown = true;
			Counting.counts11 = 3;
			Play.More ("wait 0.04");
			Assert.Equal (0, Newthrow.Count + Counting.counts11);
			Assert.False (Newthrow.thrown);
			Assert.False (Play.Find<Text> ("Loading").enabled);
			string opened = Play.More ("click RateUs", "click MoreApps", "click NoAds");
			Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.elvilix.bowling" + Environment.NewLine, opened);
			Assert.Contains ("OpenURL market://search?q=Elvilix", opened);
			Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.elvilix.bowling3D", opened);
			Scenes.buttons ["Play"] (null);
			Assert.True (Play.Find<Text> ("Loading").enabled);
			Assert.Contains ("scene 2 scene1", Play.More ("wait 0.02"));

			Assert.Contains ("Caching.CleanCache" + Environment.NewLine + "Application.Quit", Play.Start ("wait 3", "click Exit"));
			Assert.True (Engine.quit);
		}

		[Fact]
		public void ShareStartsATextSendIntentAndBackQuits ()
		{
			string shared = Play.Start ("wait 3", "click Share");
			Assert.Contains ("startActivity android.content.Intent { action=android.intent.action.SEND type=text/plain " +
				"extras={android.intent.extra.SUBJECT=Bowling 3D Free, android.intent.extra.TEXT=PLAY AN AWESOME GAME", shared);
			Assert.False (Engine.quit);
			Play.More ("key escape");
			Assert.True (Engine.quit);
		}

		[Fact]
		public void TheSoundToggleMutesAndUnmutes ()
		{
			Play.Start ("wait 3", "click Sound");
			Assert.Equal (0f, AudioListener.volume);
			Play.More ("click Sound");
			Assert.Equal (1f, AudioListener.volume);
		}

		[Fact]
		public void ARollThrowsTheBallAtTheSliderSpeedThenHidesAndResetsIt ()
		{
			Play.Start (lane);
			Play.More ("click Speed 30", "roll -60");
			Rigidbody ball = Scenes.ball.rigidbody;
			Assert.True (Newthrow.thrown);
			Assert.Equal (30f, ball.velocity.z);
			Assert.Equal (-60 * Camera.unitsPerPixel, ball.transform.position.x, 3);
			Assert.Equal ("BallThrow", ball.audio.lastOneShot.name);
			Assert.False (Thrower.draghor || Thrower.dragvert);
			Play.More ("wait 6.88");
			Assert.True (Scenes.ball.activeSelf);
			Play.More ("wait 0.02");
			Assert.False (Scenes.ball.activeSelf);
			Play.More ("wait 3.1");
			Assert.True (Scenes.ball.activeSelf);
			Assert.Equal (1, Newthrow.Count);
			Assert.False (Newthrow.thrown);
			Assert.Equal (new Vector3 (0f, 0.135f, -5.7f), ball.transform.position);
		}

		[Fact]
		public void DraggingPastALaneEdgeSnapsTheBallBackAndEndsTheDrag ()
		{
			Play.Start (lane);
			Play.More ("roll 200");
			Assert.False (Newthrow.thrown);
			Assert.Equal (new Vector3 (0.853f, 0.135f, -5.74f), Scenes.ball.transform.position);
			Play.More ("roll -400");
			Assert.False (Newthrow.thrown);
			Assert.Equal (-0.889f, Scenes.ball.transform.position.x);
			Play.More ("swipe 300");
			Assert.False (Newthrow.thrown);
		}

		[Fact]
		public void CamerasHandOverAsTheBallRollsAndTheViewButtonsSwitchThem ()
		{
			Play.Start (lane);
			Play.More ("roll 0", "wait 1");
			Newthrow thrower = Thrower;
			Assert.False (thrower.camera1.enabled);
			Assert.True (thrower.camera2.enabled);
			Play.More ("wait 9");
			Assert.True (thrower.camera3.enabled);
			Assert.False (thrower.camera2.enabled);
			Play.More ("click View2");
			Assert.True (thrower.camera2.enabled);
			Play.More ("click View3");
			Assert.True (thrower.camera3.enabled && !thrower.camera2.enabled && !thrower.camera1.enabled);
		}

		[Fact]
		public void TheFollowCameraKeepsItsDistanceBehindTheBall ()
		{
			Play.Start (lane);
			Play.More ("roll 0", "wait 0.2");
			CameraScript follow = Play.Find<CameraScript> ("Camera1");
			Assert.Equal (-1.7f, Scenes.ball.transform.position.z, 3);
			Assert.Equal (-1.7f - follow.distance, follow.transform.position.z, 3);
		}

		[Fact]
		public void TheFirstPinContactSlowsTheBallPushesThePinAndSounds ()
		{
			Play.Start (lane);
			Play.More ("roll 0", "wait 0.5", "knock 3");
			Rigidbody ball = Scenes.ball.rigidbody;
			Assert.Equal (2f, ball.drag);
			Assert.True (ball.freezeRotation);
			Assert.Equal ("BallCollide", ball.audio.lastOneShot.name);
			Assert.True (Scenes.racks [0] [0].rigidbody.velocity.magnitude > 0f);
		}

		[Fact]
		public void TippedPinsAreCountedOnceAndTheRackIsReplacedAfterTheSecondBall ()
		{
			Play.Start (lane);
			Play.More ("roll 0", "wait 1", "knock 7", "wait 8.8");
			Assert.Equal (7, Counting.counts);
			Assert.Equal (10, Scenes.racks [0].Count (pin => pin));
			Play.More ("wait 1.2");
			Assert.Equal (3, Scenes.racks [0].Count (pin => pin));
			Play.More (Play.Ball (2).ToArray ());
			Assert.Equal (9, Counting.counts);
			Assert.Equal (0, Scenes.racks [0].Count (pin => pin));
			Assert.True (Scenes.racks [1].All (pin => pin.activeInHierarchy));
		}

		[Fact]
		public void OnlyAPinTiltedFrom45To303DegreesCounts ()
		{
			Play.Start (lane);
			Play.More ("roll 0", "wait 1");
			GameObject[] pins = Scenes.racks [0];
			pins [0].transform.eulerAngles = new Vector3 (44f, 0f, 0f);
			pins [1].transform.eulerAngles = new Vector3 (45f, 0f, 0f);
			pins [2].transform.eulerAngles = new Vector3 (0f, 0f, 303f);
			pins [3].transform.eulerAngles = new Vector3 (0f, 0f, 304f);
			Play.More ("wait 1");
			Assert.Equal (2, Counting.counts);
		}

		[Fact]
		public void ThePinCountPopsUpFourSecondsAfterAThrow ()
		{
			Play.Start (lane);
			Play.More ("roll 0", "wait 1", "knock 7", "wait 2.96");
			Text popup = Play.Find<Text> ("PinsText");
			Assert.Equal ("0 Pins", popup.text);
			Play.More ("wait 0.02");
			Assert.Equal ("7 Pins", popup.text);
			Assert.Equal ("Pins", Play.Find<Animator> ("PinsPopup").state);
		}

		[Fact]
		public void AStrikeTriggersAfterFiveSecondsSkipsTheSecondBallAndBringsTheNextRack ()
		{
			Play.Start (lane);
			Play.More ("roll 0", "wait 1", "knock 10", "wait 3.96");
			Assert.Equal (0, Newthrow.Count);
			Play.More ("wait 0.02");
			Assert.Equal (1, Newthrow.Count);
			Assert.Equal ("Strike", Play.Find<Animator> ("Strike").state);
			Assert.Equal ("0 Pins", Play.Find<Text> ("PinsText").text);
			Play.More ("wait 5.1");
			Assert.Equal (2, Newthrow.Count);
			Assert.True (Scenes.racks [1] [0].activeInHierarchy);
			Assert.Equal ("X .", Play.Balls.Substring (0, 3));
		}

		[Fact]
		public void ASpareTriggersFourSecondsAfterTheSecondBall ()
		{
			Play.Start (lane);
			Play.More (Play.Ball (6).ToArray ());
			Play.More ("roll 0", "wait 1", "knock 4", "wait 2.96");
			Animator spare = Play.Find<Animator> ("Spare");
			Assert.Null (spare.state);
			Play.More ("wait 0.02");
			Assert.Equal ("Spare", spare.state);
		}

		[Fact]
		public void ThePausePanelPausesResumesColoursRestartsAndTogglesTheMusic ()
		{
			Play.Start (lane);
			Play.More ("key escape");
			Assert.Equal (0f, Time.timeScale);
			Assert.Equal ("PauseMenuSlideIn", Play.Find<Animator> ("PauseMenu").state);
			Assert.False (Thrower.draghor || Thrower.finger1);
			Play.More ("swipe 250");
			Assert.Equal (1f, Time.timeScale);
			Play.More ("click Pause", "key escape");
			Assert.Equal (1f, Time.timeScale);
			Play.More ("click Green");
			Assert.Equal ("Green", Scenes.ball.GetComponent<Renderer> ().material.name);
			Play.More ("click Sound");
			Assert.Equal ("SoundOff", Play.Find<Button> ("SoundButton").image.sprite.name);
			Assert.Equal (0f, AudioListener.volume);
			Play.More ("click Restart");
			Assert.True (Play.Find<PausePanel> ("PausePanel").restartpanel.activeSelf);
			Play.More ("click No");
			Assert.False (Play.Find<PausePanel> ("PausePanel").restartpanel.activeSelf);
			Play.More ("click Restart", "click Yes");
			Assert.Equal ("Aluminium", Scenes.ball.GetComponent<Renderer> ().material.name);
			Assert.Contains ("scene 1 StartScreenAnim", Play.More ("click MainMenu"));
		}

		[Fact]
		public void PinsIdleThenClearAndKnocksDuringTheScoreLockAreNotCounted ()
		{
			Play.Start (lane);
			Play.More (Play.Ball (6).Take (3).ToArray ());
			Animator pins = Play.Find<Animator> ("PinsClear");
			Assert.Equal ("PinsIdleAnim", pins.state);
			Play.More ("wait 10", "roll 0", "wait 4.1", "knock 3", "wait 1");
			Assert.Equal ("PinsClearAnim", pins.state);
			Assert.Equal (6, Counting.counts);
		}

		[Fact]
		public void TheObjectsLifetimesFollowTheLevelsLoaded ()
		{
			Play.Start (lane);
			Assert.Empty (UnityEngine.Object.FindObjectsOfType<DestroyOnLoad> ());
			Play.More ("click MainMenu");
			Assert.Single (UnityEngine.Object.FindObjectsOfType<ObjectRetain> ());
		}

		class Purchase : IInAppPurchaseResult
		{
			public bool finished;

			public void FinishPurchase ()
			{
				finished = true;
			}

			public string ProductId
			{
				get { return "android.test.purchased"; }
			}
		}

		[Fact]
		public void ThePurchaseHandlerAcceptsOnlyItsSkuAndFinishesThePurchase ()
		{
			GoogleMobileAdsDemoHandler handler = new GoogleMobileAdsDemoHandler ();
			Assert.True (handler.IsValidPurchase ("android.test.purchased"));
			Assert.False (handler.IsValidPurchase ("android.test.canceled"));
			Engine.Reset ();
			StringWriter log = new StringWriter ();
			Console.SetOut (log);
			Purchase purchase = new Purchase ();
			handler.OnInAppPurchaseFinished (purchase);
			Assert.True (purchase.finished);
			Assert.Equal ("Purchase Succeeded! Credit user here." + Environment.NewLine, log.ToString ());
		}
	}
}
