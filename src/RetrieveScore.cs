/*
 * Signs the local user in to Unity's Social API on Start. After a successful sign-in it fires
 * three unchained asynchronous requests: load and log scores by leaderboardName, report scoreLong
 * to leaderboardID, and load and log the leaderboard built in DoLeaderboard. Their callbacks may
 * arrive in any order, so the logged lists may not yet include the reported score. ShowHighScore
 * opens the platform's own leaderboard UI.
 */
using UnityEngine;

public class RetrieveScore : MonoBehaviour {
	/// <summary>
	/// leaderboardName and leaderboardID hold different strings. The startup LoadScores uses the
	/// name, while ReportScore and DoLeaderboard use the ID.
	/// </summary>
	public string leaderboardName = "BowlingLeaderboard";
    public string leaderboardID = "Bowling_Leaderboard";
    /// <summary>
    /// A field initializer reads Gameoverscript.HighestScoreNew when the component is created, not
    /// when the score is reported. Later changes to that static are not seen.
    /// </summary>
    long scoreLong = Gameoverscript.HighestScoreNew;
    /// <summary>
    /// Static, so one leaderboard object is shared across instances, and DidLoadLeaderboard reads
    /// whichever one DoLeaderboard assigned last.
    /// </summary>
    static UnityEngine.SocialPlatforms.ILeaderboard m_Leaderboard; 


    // Use this for initialization
    void Start () {
        UnityEngine.Social.localUser.Authenticate(ProcessAuthentication);
	}
	
	void ProcessAuthentication(bool success) {
        if (success)
        {
            Debug.Log("Authenticated, checking achievements");

            UnityEngine.Social.LoadScores(leaderboardName, scores =>
            {
                if (scores.Length > 0)
                {
                    Debug.Log("Received " + scores.Length + " Points");
                    string myScores = "Leaderboard: \n";
                    // Builds one tab-indented line per score with user ID, formatted value and
                    // date.
                    foreach (UnityEngine.SocialPlatforms.IScore score in scores)
                        myScores += "\t" + score.userID + " " + score.formattedValue + " " + score.date + "\n";
                    Debug.Log(myScores);
                }
                else
                    Debug.Log("No scores have been loaded.");
            });
            ReportScore(scoreLong, leaderboardID);
            DoLeaderboard();

        }
        else
            Debug.Log("Failed to authenticate with Game Center.");

    }

    // Report the high score to the leaderboard of your choice
    void ReportScore(long score, string leaderboardID)
    {
        Debug.Log("Reporting score " + score + " on leaderboard " + leaderboardID);
        UnityEngine.Social.ReportScore(score, leaderboardID, success => {
            Debug.Log(success ? "Reported score to leaderboard successfully" : "Failed to report score");
        });
    }

    void DoLeaderboard()
    {
        m_Leaderboard = UnityEngine.Social.CreateLeaderboard();
        m_Leaderboard.id = leaderboardID;
        m_Leaderboard.LoadScores(result => DidLoadLeaderboard(result));
    }
    void DidLoadLeaderboard(bool result)
    {
        // A false result means the load failed, so scores is not read.
        if (!result)
        {
            Debug.Log("Failed to load leaderboard scores");
            return;
        }
        Debug.Log("Received " + m_Leaderboard.scores.Length + " scores");
        foreach (UnityEngine.SocialPlatforms.IScore score in m_Leaderboard.scores)
        {
            Debug.Log(score);
        }
    }

    /// <summary>
    /// Logs the outcome of a score submission. Being static, it can be passed as a callback without
    /// an instance.
    /// </summary>
    public static void HighScoreCheck(bool result)
    {
        if (result)
        {
            Debug.Log("score submission successful");
        }
        else
        {
            Debug.Log("score submission failed");
        }
    }

    public void ShowHighScore()
    {
        UnityEngine.Social.ShowLeaderboardUI();
    } 
}
