/*
 * Detects strikes from shared static score state and drives pin animations. Once a throw is
 * flagged, Update schedules StrikeMethod five seconds later. If the pin count for the slot chosen
 * by Newthrow.Count is 10, StrikeMethod plays the clear animation and fires the Strike trigger.
 * Five seconds after that, InstantiateMethod re-enables a pin set chosen by Newthrow.Count.
 */
using UnityEngine;

public class StrikeSpare : MonoBehaviour {

	private Animator anim;

	public Animator pinsclear;

	/// <summary>
	/// Pin sets switched on by InstantiateMethod, from pins1 for Count 2 up to pins12 for Count 21.
	/// </summary>
	public GameObject pins1;
	public GameObject pins2;
	public GameObject pins3;
	public GameObject pins4;
	public GameObject pins5;
	public GameObject pins6;
	public GameObject pins7;
	public GameObject pins8;
	public GameObject pins9;
	public GameObject pins10;
	public GameObject pins11;
	public GameObject pins12;

	/// <summary>
	/// Static gate shared across instances and scenes; it starts true so that Update can schedule
	/// one check, and Update and StrikeMethod only ever set it false.
	/// </summary>
	public static bool StrikeBool = true;

	// Use this for initialization
	void Start () {

		// Both fields are taken from this object's Animator, so the inspector value of pinsclear
		// is replaced at start.
		anim = gameObject.GetComponent<Animator>();

		pinsclear = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Newthrow.thrown == true && StrikeBool == true)
		{
			// The gate is cleared right after scheduling so later frames do not queue more calls
			// while thrown stays true.
			Invoke("StrikeMethod",5);
			StrikeBool = false;
		}

	}

	public void StrikeMethod ()
	{
		// An even Count k checks Counting.counts(k/2) for 0 through 16. For example, Count 6
		// checks counts3, and a value of 10 sets Count to 7, plays the clear animation, fires
		// Strike and queues InstantiateMethod; below 10, nothing happens.
		if (Newthrow.Count == 0)
		{
		if (Counting.counts == 10)
		{		
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 1;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		} 

		else if (Newthrow.Count == 2)
		{
		
				if (Counting.counts1 == 10)
		{
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 3;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 4)
		{
	
				if (Counting.counts2 == 10)
		{
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 5;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 6)
		{
			
				if (Counting.counts3 == 10)
		{
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 7;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 8)
		{
				
				if (Counting.counts4 == 10)
		{
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 9;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 10)
		{
				
				if (Counting.counts5 == 10)
		{
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 11;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 12)
		{
				
				if (Counting.counts6 == 10)
		{
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 13;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 14)
		{
			
				if (Counting.counts7 == 10)
		{
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 15;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 16 )
		{
			
				if (Counting.counts8 == 10 )
		{
				
				pinsclear.Play("PinsClearAnim");
				Newthrow.Count = 17;
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 18 )
		{
			
				// From 18 the mapping changes: Counts 18, 19 and 20 check counts9, counts10 and
				// counts11, and Count is not advanced.
				if (Counting.counts9 == 10 )
		{
				pinsclear.Play("PinsClearAnim");
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 19 )
		{
			
				if (Counting.counts10 == 10 )
		{ 
				pinsclear.Play("PinsClearAnim");
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

		else if (Newthrow.Count == 20 )
		{
			
				if (Counting.counts11 == 10 )
		{
				pinsclear.Play("PinsClearAnim");
				anim.SetTrigger("Strike");
				StrikeBool = false;
				Invoke("InstantiateMethod",5f);	
		}
		}

	}

	public void InstantiateMethod ()
	{

		// This reads Count five seconds after a strike, so the odd value StrikeMethod just wrote
		// (for example 1) matches no branch unless Count has changed since then.
		if (Newthrow.Count == 2)
		{
			pins1.SetActive(true);
		}
		else if (Newthrow.Count == 4) 
		{
			pins2.SetActive(true);
		} 
		else if (Newthrow.Count == 6) 
		{
			pins3.SetActive(true);
		} 
		else if (Newthrow.Count == 8) 
		{
			pins4.SetActive(true);
		} 
		else if (Newthrow.Count == 10) 
		{
			pins5.SetActive(true);
		} 
		else if (Newthrow.Count == 12) 
		{
			pins6.SetActive(true);
		} 
		else if (Newthrow.Count == 14) 
		{
			pins7.SetActive(true);
		} 
		else if (Newthrow.Count == 16) 
		{
			pins8.SetActive(true);
		} 
		else if (Newthrow.Count == 18) 
		{
			// Count 18 maps to pins9, and after that the step is one, so 19, 20 and 21 map to
			// pins10, pins11 and pins12.
			pins9.SetActive(true);
		} 
	    else if (Newthrow.Count == 19) 
		{
			pins10.SetActive(true);
		} 
	    else if (Newthrow.Count == 20) 
		{
			pins11.SetActive(true);
		} 
	    else if (Newthrow.Count == 21) 
		{
			pins12.SetActive(true);
		}
	}
}
