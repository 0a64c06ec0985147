/*
 * Destroys this object when scene 0 loads and keeps it across loads once scene 2 loads.
 */
using UnityEngine;

public class ObjectRetain : MonoBehaviour {

	void OnLevelWasLoaded (int level) 
	{
		if (level == 0) {
			Destroy (gameObject);
		}
		if (level == 1) {
		}
		if (level == 2) {			
			DontDestroyOnLoad (gameObject);

		}

	}
}
