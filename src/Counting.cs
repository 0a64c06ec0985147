using UnityEngine;

/// <summary>
/// Attached to each pin. The counts fields are static, so every pin adds into one shared tally per
/// frame rather than its own.
/// </summary>
public class Counting : MonoBehaviour
{
	/// <summary>
	/// Both balls of a frame share one field, e.g. Count 2 and 3 raise counts1, Count 4 and 5 raise
	/// counts2.
	/// </summary>
	public static int counts; // to hold count for 1 throw
	public static int counts1; // to hold count for 2 throw
	public static int counts2; // to hold count for 3 throw
	public static int counts3; // to hold count for 4 throw
	public static int counts4; // to hold count for 5 throw
	public static int counts5; // to hold count for 6 throw
	public static int counts6; // to hold count for 7 throw
	public static int counts7; // to hold count for 8 throw
	public static int counts8; // to hold count for 9 throw
	public static int counts9; // to hold count for 10 throw
	public static int counts10; // to hold count for 11 throw
	public static int counts11; // to hold count for 12 throw
	public static int counter;
	public static int counter2;
	public static int counter3;
	public static int counter4;
	public static int counter5;
	public static int counter6;
	public static int counter7;
	public static int counter8;
	public static int counter9;
	public static int counter10;
	public GUIText Score;
	public GUIText wintext;
	/// <summary>
	/// Always set to this pin's own object, so DestroyPins removes this pin.
	/// </summary>
	GameObject collidedPins;
	public AudioClip ballcollidesound;
	public AudioClip winsound;
	public GameObject pins1;
	public GameObject pins2;
	public GameObject pins3;
	public GameObject pins4;
	public GameObject pins5;
	public GameObject pins6;
	public GameObject pins7;
	public GameObject pins8;
	public GameObject pins9;
	public GameObject pins10;
	public GameObject pins11;
	public GameObject pins12;
	Vector3 pos;
	/// <summary>
	/// Cleared once this pin is scored, so a fallen pin adds at most one to the tally.
	/// </summary>
	bool uncounted = true;
	
	void Awake ()
	{
		SetCountText (); // calling method SetCountText
	}
	
	void FixedUpdate ()
	{
		// Applied every physics step on top of any normal gravity, adding a downward force of
		// twice gravity.
		rigidbody.AddForce (Physics.gravity * rigidbody.mass * 2f); // making it hard to fall the pins
		
		PinsMethod (); // calling method PinsMethod
		
		CreateAndDestroy (); // calling method CreateAndDestroy
	
	}

	// method to destroy particular pins
	void DestroyPins ()
	{
	
		Destroy (collidedPins); // destroy the pins it collided
	}

	// method for creating and destroying, based on count
	void CreateAndDestroy ()
	{
		// Only odd i from 1 to 17 pass, the second ball of frames one to nine; 18 never matches.
		for (int i = 1; i<=18; i++) // for loop going till limit of 18
		{

			if (i%2 != 0 && Newthrow.Count == i && Newthrow.thrown) // for odd numbers if bowl is thrown and count is equal to value of loop
			{
				
				// Both run 10 s later; this check repeats each physics step while it holds, so
				// they may be scheduled several times.
				Invoke ("DestroyMethod",10f); // method to Destroy the standing pins [counting method]
				// InstantiateMethod reads Count when it runs, so the rack it activates depends on
				// the count 10 s from now.
				Invoke ("InstantiateMethod",10f); //method to reinstantiate the pins [counting method]

			}
		}

		// Count 19 is handled outside the loop; methodFor19 decides whether to rerack.
		if (Newthrow.Count == 19 && Newthrow.thrown) // for 19 throw
		{
			Invoke ("methodFor19", 10f); // method which is in this script
		}
	}

	// colliding with the pins method
	void PinsMethod ()
	{
		if (uncounted && Newthrow.thrown) // if this pin is not counted yet and a throw is made
		{
			gameObject.rigidbody.isKinematic = false; // making pins non- kinematic for them to react with physics
			if (PausePanel.scorecount) // only if scorecount is true
			{
				gameObject.rigidbody.isKinematic = false; // making pins non- kinematic for them to react with physics

				// setting values for rotation for pins
				if ((gameObject.transform.rotation.eulerAngles.z <= 303f && gameObject.transform.rotation.eulerAngles.z >=45f) ||
					(gameObject.transform.rotation.eulerAngles.x <= 303f && gameObject.transform.rotation.eulerAngles.x >= 45f))
				{
					collidedPins = gameObject; // referring this game object to a private field
					if (Newthrow.Count == 0)
					{
						// 9.9 s is just under the 10 s rerack delay, so fallen pins go first; only
						// even Counts remove them this way.
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					// On the second ball the fallen pin stays until DestroyMethod removes the
					// pins.
					if (Newthrow.Count == 1)
					{
						counts++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 2) 
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts1++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 3)
					{
						counts1++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 4)
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts2++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 5)
					{
						counts2++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 6)
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts3++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 7)
					{
						counts3++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 8)
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts4++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 9)
					{
						counts4++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 10)
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts5++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 11)
					{
						counts5++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 12)
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts6++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 13)
					{
						counts6++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 14)
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts7++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 15)
					{
						counts7++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 16)
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts8++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 17)
					{
						counts8++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 18)
					{
						Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
						counts9++; // increasing count
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 19)
					{
						// Once counts9 holds ten, throw 19 starts a fresh tally in counts10;
						// otherwise it adds to counts9.
						if (counts9 == 10) // if counts9 = 10
						{
							Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
							counts10++; // increasing count
						}
						else // if else
						{
							Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
							counts9++; // increasing count
						}
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
					if (Newthrow.Count == 20)
					{
						// Throw 20 goes to counts11 when either ScoreOnScreen flag is set, else to
						// counts10.
						if(ScoreOnScreen.scoreFor21 || ScoreOnScreen.instance21) // if score for 21 is added or method 21 from level script is activated
						{
							Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
							counts11++; // increasing count
						}
						else // if else
						{
							Invoke ("DestroyPins",9.9f); // invoking destroypins after 9.9 seconds
							counts10++; // increasing count
						}
						uncounted = false; // making uncounted false to prevent further counting
						SetCountText (); // calling setcounttext
					}
				}
			}
		}
	}

	// method to instantiate pins
	public void InstantiateMethod ()
	{
		// Even Count 2k activates rack k, e.g. Count 6 activates pins3; 19, 20 and 21 map to
		// pins10 to pins12.
		switch (Newthrow.Count) // cases based on count
		{
		case 2: pins1.SetActive (true); // reinstantiating the pins1 gameobject
			break;
		case 4: pins2.SetActive (true); // reinstantiating the pins2 gameobject
			break;
		case 6: pins3.SetActive (true); // reinstantiating the pins3 gameobject
			break;
		case 8: pins4.SetActive (true); // reinstantiating the pins4 gameobject
			break;
		case 10: pins5.SetActive (true); // reinstantiating the pins5 gameobject
			break;
		case 12: pins6.SetActive (true); // reinstantiating the pins6 gameobject
			break;
		case 14: pins7.SetActive (true); // reinstantiating the pins7 gameobject
			break;
		case 16: pins8.SetActive (true); // reinstantiating the pins8 gameobject
			break;
		case 18: pins9.SetActive (true); // reinstantiating the pins9 gameobject
			break;
		case 19: pins10.SetActive (true); // reinstantiating the pins10 gameobject
			break;
		case 20: pins11.SetActive (true); // reinstantiating the pins11 gameobject
			break;
		case 21: pins12.SetActive (true); // reinstantiating the pins12 gameobject
			break;
		default: // for any other count, print a message
			print ("Incorrect intelligence level.");
			break;
		}
	}

	// method to destroy the standing pins
	void DestroyMethod ()
	{
		Destroy (gameObject); // destroy the standing pins
	}
	
	// method invoked for the 19 throw
	void methodFor19 ()
	{
		// Reracks only when ScoreOnScreen.instance21 is set or counts10 holds ten; otherwise
		// nothing happens.
		if (ScoreOnScreen.instance21 || counts10 == 10) // if 21 score added or counts10 = 10
		{
			Destroy (gameObject); // destroy the standing pins
			pins10.SetActive (true); // instantiating the pins10 gameobject
		}
	}

	// method to set count text for collision
	void SetCountText ()
	{
		// Only counter10 is refreshed here, from counts9; no other counter is set in this class.
		counter10 = counts9; // setting counter10 from counts9
		
	}
}
