using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the final score of the game just played and the best score saved in PlayerPrefs.
/// </summary>
public class Gameoverscript : MonoBehaviour {

	/// <summary>
	/// Static, so the start screen can report it after this scene is gone.
	/// </summary>
	public static int HighestScoreNew;
	public Text FinalScore;
	public Text HighestScore;

	// Use this for initialization
	void Start () {
		HighestScoreNew = PlayerPrefs.GetInt("HighestScore");
		FinalScore.text = ScoreOnScreen.finalscore.ToString();
		HighestScore.text = HighestScoreNew.ToString();
	}
}
