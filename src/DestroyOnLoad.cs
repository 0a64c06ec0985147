using UnityEngine;

public class DestroyOnLoad : MonoBehaviour
{

	/// <summary>
	/// Removes this object only when scene index 2 loads; other scenes keep it.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		if (level == 2) // for level start
		{
			Destroy (gameObject); // destroy game object
		}
	}

}
