/*
 * Shows a floating pins label after each throw. Update waits for Newthrow.thrown, schedules
 * ScoreAnimMethod four seconds later and drops the static pinsAnimBool, so one call is queued per
 * arming. ScoreAnimMethod reads Newthrow.Count when it runs, takes that throw's pin count from
 * Counting or ScoreOnScreen, sets the text and fires the Animator trigger Pins. Throws whose frame
 * value is 10 are skipped with no text change.
 */
using UnityEngine;
using UnityEngine.UI;
public class Score10 : MonoBehaviour {
	/// <summary>
	/// Static gate shared by every instance; once cleared, nothing in this class sets it back to
	/// true.
	/// </summary>
	public static bool pinsAnimBool=true;
	public Text Animate1;
	Animator animator;
	void Start()
	{
		animator=gameObject.GetComponent<Animator>();
		// Start shows Counting.counter, and later text comes only from ScoreAnimMethod.
		Animate1.text= Counting.counter.ToString()+" Pins";
	}
	void Update()
	{
		if(Newthrow.thrown && pinsAnimBool)
		{
			Invoke("ScoreAnimMethod",4f);
			pinsAnimBool=false;
		}
	}
	/// <summary>
	/// Count is read when the invoke fires, four seconds after the throw, so it reflects any change
	/// to Count made in that time.
	/// </summary>
	public void ScoreAnimMethod()
    {
		// Even counts show Counting.counts for frame Count/2: Count 0 shows counts and Count 8
		// shows counts4.
		if (Newthrow.Count == 0)
        {
			if (Counting.counts == 10)
				return;
			Animate1.text = Counting.counts.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 1)
        {
			if (Counting.counts == 10)
				return;
			Animate1.text =  ScoreOnScreen.throwcount2.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 2)
        {
			if (Counting.counts1 == 10) 
				return;
			Animate1.text =  Counting.counts1.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}

        else if (Newthrow.Count == 3)
        {
            if (Counting.counts1 == 10)
                return; 
			Animate1.text =  ScoreOnScreen.throwcount4.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 4)
        {
            if (Counting.counts2 == 10) 
				return;
			Animate1.text =  Counting.counts2.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 5)
        {
            if (Counting.counts2 == 10)
                return;  
			Animate1.text =  ScoreOnScreen.throwcount6.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 6)
        {
            if (Counting.counts3 == 10)
				return;	
			Animate1.text =  Counting.counts3.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 7)
        {
            if (Counting.counts3 == 10)
                return;
			Animate1.text =  ScoreOnScreen.throwcount8.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 8)
        {
            if (Counting.counts4 == 10) 
				return;
			Animate1.text =  Counting.counts4.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 9)
        {
            if (Counting.counts4 == 10)
                return;
			Animate1.text =  ScoreOnScreen.throwcount10.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
		else if (Newthrow.Count == 10)
        {
			if (Counting.counts5 == 10) 
				return;
			Animate1.text =  Counting.counts5.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
		else if (Newthrow.Count == 11)
        {
            if (Counting.counts5 == 10)
                return;
			Animate1.text =  ScoreOnScreen.throwcount12.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
		else if (Newthrow.Count == 12)
        {
			if (Counting.counts6 == 10) 
				return;
			Animate1.text =  Counting.counts6.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}

		else if (Newthrow.Count == 13)
        {
            if (Counting.counts6 == 10)
                return;
			Animate1.text =  ScoreOnScreen.throwcount14.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
		else if (Newthrow.Count == 14)
        {
			if (Counting.counts7 == 10)
				return;
			Animate1.text =  Counting.counts7.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
		else if (Newthrow.Count == 15)
        {
            if (Counting.counts7 == 10)
                return;
			Animate1.text =  ScoreOnScreen.throwcount16.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
		else if (Newthrow.Count == 16)
        {
			if (Counting.counts8 == 10)
				return;
			Animate1.text =  Counting.counts8.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
		else if (Newthrow.Count == 17)
        {
            if (Counting.counts8 == 10)
                return;
			Animate1.text =  ScoreOnScreen.throwcount18.ToString()+" Pins";
            animator.SetTrigger("Pins");
			pinsAnimBool = false;
		}
        else if (Newthrow.Count == 18)
        {
            if (Counting.counts9 == 10)
                return;
            Animate1.text = Counting.counts9.ToString() + " Pins";
            animator.SetTrigger("Pins");
            pinsAnimBool = false;
        }

        else if (Newthrow.Count == 19)
        {
            // This is the same test PausePanel uses at Count 19 to schedule its clear, so the
            // label and that clear never both occur.
            if ((Counting.counts9 == 10 && !ScoreOnScreen.ForText20) || (Counting.counts10 == 10) )//for strike 
                return;
            Animate1.text = ScoreOnScreen.throwcount20.ToString() + " Pins";
            animator.SetTrigger("Pins");
            pinsAnimBool = false;
        }
        else if (Newthrow.Count == 20)
        {
            // Count 20 never changes the text or fires the trigger; a non-strike only clears the
            // gate.
            if (Counting.counts11 == 10) //for strike
                return;
            pinsAnimBool = false;
        }
	}

}
