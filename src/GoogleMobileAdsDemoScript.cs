using UnityEngine;

/// <summary>
/// Puts out the messages of the in-app purchase handler.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static string OutputMessage
	{
		set
		{
			Debug.Log(value); // outputting the message to the console
		}
	}
}
