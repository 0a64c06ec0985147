/*
 * Plays the Animator's Spare trigger four seconds after a throw when the frame's pin total reads
 * 10. Update schedules SpareMethod once while the shared SpareBool flag is true, and SpareMethod
 * picks the frame's total from Counting according to Newthrow.Count.
 */
using UnityEngine;

public class SpareAnimScript : MonoBehaviour {
	private Animator anim;
	

	/// <summary>
	/// Static, so every instance shares it; this class only ever clears it.
	/// </summary>
	public static bool SpareBool = true;
	
	void Start () 
	{ 
			anim = GetComponent<Animator> ();

	}
	
	void Update () 
	{
		
		if(Newthrow.thrown && SpareBool)
		{
			// Invoked by name, so renaming SpareMethod silently stops the check.
			Invoke ("SpareMethod", 4.0f);
			SpareBool = false;
		}
	}
	

	public void SpareMethod()
	{
		
		// Only odd Count values are checked: 1 reads counts, 3 reads counts1, and so on up to 19
		// reading counts9.
		if(Newthrow.Count == 1) 
		{
			if(Counting.counts == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}

		else if(Newthrow.Count == 3) 
		{
			if(Counting.counts1 == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
		else if(Newthrow.Count == 5) 
		{
			if(Counting.counts2 == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
		else if(Newthrow.Count == 7) 
		{
			if(Counting.counts3 == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
		else if(Newthrow.Count == 9) 
		{
			if(Counting.counts4 == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
		else if(Newthrow.Count == 11) 
		{
			if(Counting.counts5 == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
		else if(Newthrow.Count == 13) 
		{
			if(Counting.counts6 == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
		else if(Newthrow.Count == 15) 
		{
			if(Counting.counts7 == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
		else if(Newthrow.Count == 17) 
		{
			if(Counting.counts8 == 10)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
		else if(Newthrow.Count == 19) 
		{
			if(Counting.counts9 == 10 && ScoreOnScreen.ForText20 == false)
			{
				anim.SetTrigger ("Spare");
				SpareBool = false;
			}
		}
	}
}
