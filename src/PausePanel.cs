/*
 * Runs the in-game pause menu and pin animations. Escape or an upward swipe toggles pause, which
 * freezes Time.timeScale and slides the pause panel in or out. Each Update reads the static throw
 * state in Newthrow, Counting, StrikeSpare and ScoreOnScreen to drive the pins Animator and the
 * last-three-throws banner. pinscleanbool links the steps: IdleAnimMethod sets it after an
 * even-count throw, the odd-count branch in Update reads it, and PinsClean clears it. Delayed
 * steps go through Invoke by method name, and the remaining public methods handle ball material,
 * restart, main menu and sound.
 */
using UnityEngine.UI;
using UnityEngine;

public class PausePanel : MonoBehaviour {
	/// <summary>
	/// pauseMenuPanel, Last3Throw and PinsClear must each carry an Animator. Start fetches them
	/// into anim, anim2 and anim3 in that order and disables all three.
	/// </summary>
	public GameObject pauseMenuPanel, Last3Throw, PinsClear;
	Animator anim, anim2, anim3;
	bool isPaused;
	/// <summary>
	/// Arms the pin-clear branch in Update. IdleAnimMethod sets it after a throw on an even
	/// Newthrow.Count, and PinsClean resets it, so the clear can only start between those two
	/// points.
	/// </summary>
	bool pinscleanbool = false;
	/// <summary>
	/// Static, so one value is shared by every PausePanel and readable from other classes.
	/// ScoreCountMethod drops it and ScoreCountMethod2 restores it six seconds later.
	/// </summary>
	public static bool scorecount = true;
	Vector2 startPos;
	public GameObject Sphere;
	public Material red;
	public Material black;
	public Material blue;
	public Material aluminium;
	public Material green;
	public GameObject restartpanel;
	public Image finger1, finger2, finger3;
	public Text demo1, demo2, speedvert;
	public Sprite buttonOn;
	public Sprite buttonOff;
	public Button SoundButton;

	void Start()
	{
		// Time.timeScale is global and survives a scene load, so a restart or menu return made
		// while paused would otherwise start frozen; scorecount likewise, inside the score lock.
		Time.timeScale = 1f;
		scorecount = true;
		anim = pauseMenuPanel.GetComponent<Animator>();
        anim2 = Last3Throw.GetComponent<Animator>();
		anim3=PinsClear.GetComponent<Animator>();
		anim.enabled = false;
		anim2.enabled = false;
		anim3.enabled = false;
	}
	public void Update()
	{
        // GetKeyUp is true only on the release frame, so one press flips the pause state exactly
        // once.
        if (Input.GetKeyUp(KeyCode.Escape) && !isPaused)
        {
            PauseGame();
        }
        else if (Input.GetKeyUp(KeyCode.Escape) && isPaused)
        {
            UnpauseGame();
        }

        // Only the iteration whose i equals an odd Newthrow.Count (1 to 17) does work, so the loop
        // acts as a lookup for frame (Count-1)/2. For example, Count 5 reads Counting.counts2, the
        // same field IdleAnimMethod checked at Count 4.
        for (int i = 1; i <= 17; i++)
        {
            //pins clear animation
            if (i % 2 != 0 && (Newthrow.Count == i))
            {
                if (Newthrow.thrown && pinscleanbool)
                {
                    // A frame value of 10 plays the clear at once and returns from Update. That
                    // return also skips IdleAnimMethod, the Count 18 banner check and touch input
                    // for this frame; otherwise the clear and score lock are scheduled 4 seconds
                    // ahead.
                    if (Newthrow.Count == 1 && Counting.counts == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 1)
                    {
                        // Invoke finds methods by string name, so renaming PinsClean or
                        // ScoreCountMethod silently stops these calls with no compile error. The
                        // delay runs on scaled time and stalls while paused.
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                    if (Newthrow.Count == 3 && Counting.counts1 == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 3)
                    {
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                    if (Newthrow.Count == 5 && Counting.counts2 == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 5)
                    {
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                    if (Newthrow.Count == 7 && Counting.counts3 == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 7)
                    {
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                    if (Newthrow.Count == 9 && Counting.counts4 == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 9)
                    {
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                    if (Newthrow.Count == 11 && Counting.counts5 == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 11)
                    {
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                    if (Newthrow.Count == 13 && Counting.counts6 == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 13)
                    {
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                    if (Newthrow.Count == 15 && Counting.counts7 == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 15)
                    {
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                    if (Newthrow.Count == 17 && Counting.counts8 == 10)
                    {
                        PinsClean();
                        return;
                    }
                    else if (Newthrow.Count == 17)
                    {
                        Invoke("PinsClean", 4f);
						Invoke("ScoreCountMethod",4f);
                    }

                }

                //for strike and spare
                else if (StrikeSpare.StrikeBool && pinscleanbool)
                {
                    PinsClean();
					Invoke("ScoreCountMethod",4f);
                }
            }
        }

        IdleAnimMethod();

        // Runs on every Update while Count is 18, and each call schedules another banner Play two
        // seconds later.
        if (Newthrow.Count == 18)
        {
            Last3ThrowMethod();
        }

		// Only the first touch is read, and nothing below runs without one.
		if (Input.touchCount == 0)
			return;

		Touch touch;
		touch = Input.touches[0];
		
		if (touch.phase == TouchPhase.Began) {
			startPos = touch.position;
		}

		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
		{
			// Only the y components enter the vectors, so the magnitude is the absolute vertical
			// travel in pixels. A swipe from y 300 to y 550 gives 250, which passes the 200
			// threshold.
			float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
			
			if (swipeDistVertical > minSwipeDistY)
			{
				// Screen y grows upward, so a positive sign means an up swipe; down swipes past
				// the threshold do nothing.
				float swipeValue = Mathf.Sign(touch.position.y - startPos.y);
				if (swipeValue > 0)//up swipe
				{
					Debug.Log("Up");
					UnpauseGame();
				}
				
			}
		}


    }
	/// <summary>
	/// Latch for the last frame, Count 18 to 20. It is set while the ball is not yet thrown and
	/// cleared on the first thrown pass, so each throw schedules its clear once rather than on
	/// every Update.
	/// </summary>
	bool lastFrameClearArmed = true;
	float minSwipeDistY = 200f;
	public void IdleAnimMethod()
	{
		//for starting animation  
		
		for (int i = 0; i <= 17; i++)
		{
			if (i % 2 == 0 && (Newthrow.Count == i) && Newthrow.thrown)
			{
                pinscleanbool = true;
                if (Newthrow.Count == 0 && Counting.counts == 10)
                    return;
                if (Newthrow.Count == 0)
                {
                    anim3.Play("PinsIdleAnim");
                }


                if (Newthrow.Count == 2 && Counting.counts1 == 10)
                    return;
                if (Newthrow.Count == 2)
                {
                    anim3.Play("PinsIdleAnim");
                }

                if (Newthrow.Count == 4 && Counting.counts2 == 10)
                    return;
                if (Newthrow.Count == 4)
                {
                    anim3.Play("PinsIdleAnim");

                }
                if (Newthrow.Count == 6 && Counting.counts3 == 10)
                    return;
                if (Newthrow.Count == 6)
                {
                    anim3.Play("PinsIdleAnim");
                }

                if (Newthrow.Count == 8 && Counting.counts4 == 10)
                    return;
                if (Newthrow.Count == 8)
                {
                    anim3.Play("PinsIdleAnim");
                }

                if (Newthrow.Count == 10 && Counting.counts5 == 10)
                    return;
                if (Newthrow.Count == 10)
                {
                    anim3.Play("PinsIdleAnim");
                }

                if (Newthrow.Count == 12 && Counting.counts6 == 10)
                    return;
                if (Newthrow.Count == 12)
                {
                    anim3.Play("PinsIdleAnim");
                }


                if (Newthrow.Count == 14 && Counting.counts7 == 10)
                    return;
                if (Newthrow.Count == 14)
                {
                    anim3.Play("PinsIdleAnim");
                }

                if (Newthrow.Count == 16 && Counting.counts8 == 10)
                    return;
                if (Newthrow.Count == 16)
                {
                    anim3.Play("PinsIdleAnim");
                }

            }
		}
		// Count 18 clears only when counts9 is 10; otherwise lastFrameClearArmed stays true and
		// the check repeats on each Update.
		if (Newthrow.Count == 18) {
			//idle
			if(!Newthrow.thrown)
			{
				anim3.Play("PinsIdleAnim");
				lastFrameClearArmed=true;
			}
			//clear
			else if(Newthrow.thrown && lastFrameClearArmed && Counting.counts9==10)
			{
				lastFrameClearArmed=false;
				Invoke("ClearAnimForLastFrame",5f);
				Invoke("ScoreCountMethod",4f);
			}
		}

        if (Newthrow.Count == 19)
        {
			//idle
			if(!Newthrow.thrown)
			{
				anim3.Play("PinsIdleAnim");
				lastFrameClearArmed=true;
			}
			//clear
			else if(Newthrow.thrown && lastFrameClearArmed)
			{
				lastFrameClearArmed=false;
				// Count 19 clears when counts9 is 10 and ScoreOnScreen.ForText20 is false, or when
				// counts10 is 10. Otherwise the latch stays cleared until Newthrow.thrown goes
				// false again.
				if((Counting.counts9==10 && !ScoreOnScreen.ForText20) || (Counting.counts10==10))
				{
					Invoke("ClearAnimForLastFrame",4f);
					Invoke("ScoreCountMethod",4f);
				}
			}
		}
        if (Newthrow.Count == 20)
        {
			//idle
			if(!Newthrow.thrown)
			{
				anim3.Play("PinsIdleAnim");
				lastFrameClearArmed=true;
			}
			else if(Newthrow.thrown && lastFrameClearArmed)
			{
				lastFrameClearArmed=false;
				// At Count 20 every throw schedules the clear, with no pin-count check.
				Invoke("ClearAnimForLastFrame",5f);
				Invoke("ScoreCountMethod",4f);
			}
		}
		
	}

	public void ClearAnimForLastFrame()
	{
		anim3.Play("PinsClearAnim");
	}

	public void ScoreCountMethod()
	{
		// Worked timing: if scheduled at time t, this runs at t+4 and sets false, and
		// ScoreCountMethod2 sets true at t+10, a six-second lock.
		scorecount = false;
		Invoke("ScoreCountMethod2",6f);
	}

	public void ScoreCountMethod2()
	{
		scorecount = true;
	}
	
	public void PinsClean()
	{

       
        // Plays only when armed, then disarms. anim3 is disabled in Start, and this is the only
        // place it is switched back on.
        if (pinscleanbool)
        {
			anim3.Play("PinsClearAnim");
		}
        pinscleanbool = false;
		anim3.enabled = true;
	}
	public void Last3ThrowMethod()
	{
        anim2.enabled = true;
		Invoke("animplayMethod", 2f);
	}
	public void animplayMethod()
	{
		anim2.Play ("Last3Throw");
	}
	
	public void PauseGame()
	{
		anim.enabled = true;
		anim.Play("PauseMenuSlideIn");
		isPaused = true;
		// Setting timeScale to 0 also freezes every pending Invoke until UnpauseGame restores 1.
		Time.timeScale = 0;
		// Destroying a Text or Image removes only that component, and destroyed Unity objects test
		// false. So the first pause removes demo1, demo2, finger1 and finger2, and a later pause,
		// finding all four gone, removes speedvert and finger3.
		if(demo1 || demo2 || finger1 || finger2)
		{
			Destroy(demo1);
			Destroy(demo2);
			Destroy(finger1);
			Destroy(finger2);
		}
		else if(speedvert || finger3)
		{
			Destroy(speedvert);
			Destroy(finger3);
		}
	}
	
	public void UnpauseGame()
	{
		isPaused = false;
		anim.Play("PauseMenuSlideOut");
		Time.timeScale = 1;
	}


	/// <summary>
	/// Each color method replaces the whole material on Sphere's renderer. Reading or writing
	/// Renderer.material works on that renderer's own instance, not the shared asset.
	/// </summary>
	public void BlackColor()
	{
		Sphere.GetComponent<Renderer>().material = black;
	}
	
	public void WhiteColorMethod()
	{
		Sphere.GetComponent<Renderer>().material = aluminium;
	}

	public void RedColorMethod()
	{
		Sphere.GetComponent<Renderer> ().material = red;
	}

	public void GreenColorMethod()
	{
		Sphere.GetComponent<Renderer> ().material = green;
	}

	public void BlueColorBall()
	{
		Sphere.GetComponent<Renderer> ().material = blue;
	}

	public void OnYesClick()
	{
		// Reloads the current scene by its build index, discarding the scene objects' state.
		// Static fields such as scorecount keep their values until Start resets them.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void RestartPopup()
	{
		restartpanel.SetActive (true);
	}

	public void OnNoClick()
	{
		restartpanel.SetActive (false);
	}

	public void mainmenu()
	{
		Application.LoadLevel("StartScreenAnim");
	}

	/// <summary>
	/// The source's playing state doubles as the toggle. When playing, the global AudioListener
	/// volume goes to 0 and the source pauses, so it resumes from the same position; the button
	/// sprite follows the state.
	/// </summary>
	public void AudioSettings()
	{
		if (!audio.isPlaying) //toggle audio here
		{
			AudioListener.volume = 1;
			audio.Play();
			SoundButton.image.sprite = buttonOn;
		}
		else if(audio.isPlaying) //toggle off audio here
		{
			AudioListener.volume = 0;
			audio.Pause();
			SoundButton.image.sprite = buttonOff;
		}
	}
}
