/*
 * Draws an OnGUI pause menu with Resume, Main Menu, graphics quality and Quit buttons while
 * pauseEnabled is set; PauseButtonFunction opens it and escape toggles it.
 */
using UnityEngine;

public class Pause : MonoBehaviour {

	private string mainMenuSceneName;
	private bool pauseEnabled;
	private bool showGraphicsDropDown;
	// Use this for initialization
	void Start () {
		// The menu is visible at start while time still runs at normal speed.
		pauseEnabled = true;
		Time.timeScale = 1f;
		}
	// Update is called once per frame
	void Update () {
		// Escape toggles the menu, setting timeScale to 0 when opening it and 1 when closing it.
		if(Input.GetKeyDown("escape")){
			if(pauseEnabled){
				pauseEnabled = false;
				Time.timeScale = 1f;
			}
			else if(!pauseEnabled){
				pauseEnabled = true;
				Time.timeScale = 0f;
			}
		}
	}
	public void PauseButtonFunction(){
		pauseEnabled = true;
		Time.timeScale = 0f;
	}
	void OnGUI(){
		if(pauseEnabled){
			if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 250, 50), "Resume Game")){
				pauseEnabled = false;
				Time.timeScale = 1f;
			}
			
			if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 , 250, 50), "Main Menu")){
				// load the menu if there is one here:
				Application.LoadLevel("StartScreenAnim");
				// Resets the shared throw counters and totals, since statics keep their values
				// across the scene load.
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
			
			// Each press flips whether the quality level buttons below are drawn.
			if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 50, 250, 50), "Change Graphics Quality")){
				if(!showGraphicsDropDown){
					showGraphicsDropDown = true;
				}
				else{
					showGraphicsDropDown = false;
				}
			}
			
		if(showGraphicsDropDown){
				// One button a quality level, stacked under Quit Game.
				for(int i = 0; i < QualitySettings.names.Length; i++){
					// Level i sits 100 + 50·i px below centre, so level 0 is at +100, just under
					// Quit at +50.
					if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 100 + i * 50, 250, 50), QualitySettings.names[i])){
						QualitySettings.SetQualityLevel(i);
					}
				}
			}
			
			if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 50, 250, 50), "Quit Game")){
				Application.Quit();
			}
		}
		
		
	}
}
