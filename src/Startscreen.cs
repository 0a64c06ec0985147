/*
 * Start-menu controller: on wake it zeroes the static throw and pin-count state that StrikeSpare
 * reads, so each visit begins a new game, and its public methods serve the menu buttons for
 * starting play, quitting and opening store pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class Startscreen : MonoBehaviour {

	public Text Loading;
	public Button Share;

	/// <summary>
	/// Static fields outlive scene loads, so this reset clears counts left over from an earlier
	/// game.
	/// </summary>
	void Awake () {

		Newthrow.Count = 0;

		Newthrow.thrown = false;

		Counting.counts = 0;
		Counting.counts1 = 0;
		Counting.counts2 = 0;
		Counting.counts3 = 0;
		Counting.counts4 = 0;
		Counting.counts5 = 0;
		Counting.counts6 = 0;
		Counting.counts7 = 0;
		Counting.counts8 = 0;
		Counting.counts9 = 0;
		Counting.counts10 = 0;
		Counting.counts11 = 0;

	}

	// Use this for initialization
	void Start () {
		
		Loading.enabled = false;
		Share.enabled = false;
		Share.enabled = true;
	}
	
	public void changeToScene () {
		
		// The label is switched on before the scene is requested, so it can show during the load.
		Loading.enabled = true;
		Application.LoadLevel("scene1");
	}

	public void exit ()
	{
		Caching.CleanCache();
		Application.Quit();

	}

	public void RateUsButton() {

		//Android
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.elvilix.bowling");

	}

	public void MoreApps () {
		
		//Android
		Application.OpenURL("market://search?q=Elvilix");
	}

	public void NoAdButton ()
	{
		//Android
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.elvilix.bowling3D");
	}
}
