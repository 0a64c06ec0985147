using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameAudio : Toggle // deriving from toggle class
{
	public override void OnPointerClick (PointerEventData eventData) // method in Toggle class
	{
		base.OnPointerClick (eventData);
		// The base call has already flipped isOn, so a checked toggle means muted.
		if (isOn) // if audio on
		{
			AudioListener.volume = 0f; // setting it off
		}
		else // else if audio is not on
		{
			AudioListener.volume = 1f; // setting it on
		}
	}

}
