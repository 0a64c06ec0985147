/*
 * Quits the app when Escape is pressed and, through shareText, hands a fixed subject and body to
 * Android as a send intent. shareText builds an android.content.Intent with ACTION_SEND and a
 * text/plain type, adds both strings as extras, and starts it from Unity's current activity.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShareApp : MonoBehaviour
{
    private string subject = "Bowling 3D Free";
    private string body = "PLAY AN AWESOME GAME BOWLING 3D. GET IT ON THE PLAYSTORE AT LINK: https://play.google.com/store/apps/details?id=com.elvilix.bowling";

    private void Update()
    {
        // Unity reports the Android back button as Escape, so pressing back exits the app.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            Application.Quit();
        }
    }
 

    public void shareText()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
}
