using UnityEngine;

/// <summary>
/// Waits on the splash image for three seconds, then loads the scene at build index 1.
/// </summary>
public class SplashImage : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("LoadScene2",3);
	}

	void LoadScene2()
	{
		Application.LoadLevel(1);
	}
}
