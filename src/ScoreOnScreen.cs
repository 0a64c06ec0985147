/*
 * Drives a ten-frame bowling scorecard built from Unity UI Text labels: twenty-one ball boxes and
 * ten running-total boxes. Each Update reads three things: the current ball index from
 * Newthrow.Count, whether that ball has been bowled from Newthrow.thrown, and the pins down so far
 * in the frame from the matching Counting field. It then writes digits, X for strikes and / for
 * spares. Running totals are parsed back out of earlier labels, so the labels are the state shared
 * between calls, and later balls rewrite earlier totals to add strike and spare bonuses. After the
 * game ends, appload stores a high score in PlayerPrefs and loads the game-over scene.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every label field must reference a Text, because Update reads and writes .text on them without
/// null checks and parses their contents with int.Parse.
/// </summary>
public class ScoreOnScreen : MonoBehaviour {
    /// <summary>
    /// Ball boxes in throw order: score1 and score2 are frame one, score3 and score4 frame two, and
    /// so on up to score17 and score18 for frame nine; score19 to score21 are the three possible
    /// balls of frame ten. Newthrow.Count values 0 to 20 select them one to one.
    /// </summary>
    public Text score1;
    public Text score2;
    public Text score3;
    public Text score4;
    public Text score5;
    public Text score6;
    public Text score7;
    public Text score8;
    public Text score9;
    public Text score10;
    public Text score11;
    public Text score12;
    public Text score13;
    public Text score14;
    public Text score15;
    public Text score16;
    public Text score17;
    public Text score18;
    public Text score19;
    public Text score20;
    public Text score21;

    /// <summary>
    /// Running total after each frame, total1 for frame one through total10 for frame ten. A total
    /// is left blank while a strike or spare still waits for its bonus balls, and a later branch
    /// fills it in.
    /// </summary>
    public Text total1;
    public Text total2;
    public Text total3;
    public Text total4;
    public Text total5;
    public Text total6;
    public Text total7;
    public Text total8;
    public Text total9;
    public Text total10;

    /// <summary>
    /// Set from total10 when frame ten's last ball is scored and again in appload; being static, it
    /// keeps its value across the scene load that follows.
    /// </summary>
    public static int finalscore;

    /// <summary>
    /// Second-ball counts for frames one to nine and for ball 20, taken by int.TryParse from the
    /// label. A box showing / or nothing stores 0, and score4 showing 3 stores 3 in throwcount4.
    /// </summary>
    public static int throwcount2;
    public static int throwcount4;
    public static int throwcount6;
    public static int throwcount8;
    public static int throwcount10;
    public static int throwcount12;
    public static int throwcount14;
    public static int throwcount16;
    public static int throwcount18;
    public static int throwcount20;
    public static int throwcount21;
    /// <summary>
    /// Set when ball 20 clears the rest of the rack for a spare in frame ten, which is when counts9
    /// reaches 10 on the second ball.
    /// </summary>
    public static bool instance21;
    /// <summary>
    /// Set when ball 20 earns frame ten a third ball, either as a second strike after a strike on
    /// ball 19 or as a spare.
    /// </summary>
    public static bool scoreFor21;
    /// <summary>
    /// Chooses how ball 20 is read. While true and ball 19 was a strike (counts9 is 10), ball 20
    /// uses counts10 for a fresh rack. Otherwise ball 20 is the second ball of the same rack and
    /// uses counts9.
    /// </summary>
    public static bool ForText20 = true;
    /// <summary>
    /// Runs once per rendered frame, and only the branch for the current Newthrow.Count runs. Each
    /// branch rewrites that ball's box from Counting's live value, so the box follows the pins
    /// until the count moves on. When thrown is false the box is blanked; Unity's Text stores a
    /// null assignment as an empty string, and the != "" tests below treat that as blank.
    /// </summary>
    void Update () {
        // Ball 1, the first ball of frame one, read from Counting.counts, the pins down so far in
        // frame one.
        if(Newthrow.Count==0)
        {if(Newthrow.thrown==false)
        {
                score1.text = null;
            }
            else if (Counting.counts>=1&&Newthrow.thrown==true)
            {score1.text = Counting.counts.ToString();
                // A full rack on the first ball is a strike. The box shows X, score2 is cleared
                // because frame one gets no second ball, and total1 stays blank until the two
                // bonus balls are known.
                if(Counting.counts==10)
                {score2.text = null; score1.text = "X"; total1.text = null;}
            }
            else if(Counting.counts==0&&Newthrow.thrown==true)
            {
                score1.text = Counting.counts.ToString() ;
            }

        }//[1]
        else if (Newthrow.Count==1)
        {
            // Ball 2; counts still holds frame one's pins, now including this ball.
            if (Newthrow.thrown == false)
            {
                score2.text = null;                
            }
            else if (Counting.counts == 0 && Newthrow.thrown == true)
            {
                score2.text = Counting.counts.ToString();
                total1.text = Counting.counts.ToString();

            }
            else if (Counting.counts >= 1 && Newthrow.thrown == true)
            {
                // counts is cumulative for the frame, so this ball is the total minus the first
                // ball: 9 down after a first ball of 6 shows 3, and total1 becomes 9. The parse
                // needs score1 to hold a digit.
                score2.text = (Counting.counts - int.Parse(score1.text)).ToString() ;
                total1.text = Counting.counts.ToString();
                // Ten down after two balls is a spare: / replaces the digit, and total1 is blanked
                // until ball 3 supplies the bonus.
                if(Counting.counts==10)
                {score2.text ="/";total1.text=null;}
            }
            int.TryParse(score2.text, out throwcount2);
        }//[2]
         
        else if(Newthrow.Count==2)
        {
            // Ball 3, the first ball of frame two, read from counts1.
            if (Newthrow.thrown == false)
            {
                score3.text = null;
                
            }
            else if (Counting.counts1 >= 1 && Newthrow.thrown == true)
            {
                score3.text = Counting.counts1.ToString() ;
                // A strike here blanks score4 and total2. If frame one was also a strike, frame
                // one cannot be scored yet and total1 stays blank.
                if(Counting.counts1==10)
                {score4.text = null;score3.text = "X";total2.text =null; if(score3.text.Contains("X")) {
                 if (score1.text.Contains("X")) {total1.text = null;score2.text = null; }
                 
                }
                
                 if (score2.text.Contains("/")) {total1.text = "20"; }
                }
                // A frame-one spare is completed by this ball, so total1 is 10 plus it: a 7 here
                // gives 17.
                if(score2.text.Contains("/"))
                {total1.text =(int.Parse(score3.text)+10).ToString() ;}
                


            }
            else if(Counting.counts1 == 0 && Newthrow.thrown == true)
            {
                score3.text = (Counting.counts1).ToString();
                // After a frame-one strike, total1 stays blank until both frame-two balls are in.
                if(score1.text.Contains("X"))
                {total1.text = null;}
                if(score2.text.Contains("/"))
                {total1.text =(int.Parse(score3.text)+10).ToString() ;}
            }           
        
        }//[3]    

        else if (Newthrow.Count==3)
        {
            // Ball 4, the second ball of frame two; counts1 is cumulative, as counts was for ball
            // 2.
            if (Newthrow.thrown == false)
            {
                score4.text = null;

            }
            else if (Counting.counts1 == 0 && Newthrow.thrown == true)
            {
                score4.text = (Counting.counts1).ToString();
                total2.text = Counting.counts1.ToString();
                // A strike followed by two gutter balls scores 10.
                if(score1.text.Contains("X")) {total1.text = "10";}

            }
            else if (Counting.counts1 >= 1 && Newthrow.thrown == true)
            {
                // Same subtraction as ball 2: 8 down after a first ball of 5 shows 3, and total2
                // holds frame two's own 8 pins before the running sum below.
                score4.text = (Counting.counts1 - int.Parse(score3.text)).ToString() ;
                total2.text = Counting.counts1.ToString();
                // Clearing the rack on this ball is a spare. If frame one was a strike, that
                // strike is worth 10 plus the 10 pins of this frame, which gives the 20.
                if(Counting.counts1==10)
                {score4.text = "/"; total2.text = null;
                    if (score1.text.Contains("X")) {
                      total1.text = "20";score2.text = null; 
                     } 
                }
                // A frame-one strike takes both frame-two balls as its bonus, and total2 still
                // holds only frame two's pins here. For balls of 3 then 4, total2 is 7 and total1
                // becomes 17.
                if (score1.text.Contains("X")&&total2.text!="")
                {
                    total1.text = (int.Parse( total2.text) + 10).ToString();
                    score2.text = null;
                }



            }
            // A frame's running total is its own pins plus the previous running total. For
            // example, a previous total of 20 and 7 pins here gives 27. It is added only when
            // total2 holds a number, after an open frame; a spare or a ball not yet thrown leaves
            // it blank.
            if (total2.text != "")
                total2.text = (int.Parse( total2.text) + int.Parse( total1.text)).ToString() ;
            // Recomputes total1 from the two frame-two marks, 3 + 4 + 10 = 17 in the same example.
            // total2 has already had total1 added, giving 24.
            if(score1.text.Contains("X")&&total2.text!=""){total1.text = (int.Parse(score3.text) + int.Parse(score4.text)+10).ToString();}
            int.TryParse(score4.text, out throwcount4);
        }//[4]

        else if(Newthrow.Count==4)
        {
            // Ball 5, the first ball of frame three, read from counts2.
            if (Newthrow.thrown == false)
            {
                score5.text = null;
                
            }
            else if (Counting.counts2 == 0 && Newthrow.thrown == true)
            {
                score5.text = Counting.counts2.ToString();
                // Two strikes followed by a gutter ball: frame one scores 10 + 10 + 0 = 20.
                if (score1.text.Contains("X") && score3.text.Contains("X"))
                {
                    total1.text = "20";
                }

                // A frame-two spare is completed here: total2 = total1 + 10 + this ball, so 17 +
                // 10 + 0 gives 27.
                if ( score4.text.Contains("/"))
                {
                    total2.text = (int.Parse(score5.text) + int.Parse(total1.text)+10).ToString() ;

                }

            }
            else if (Counting.counts2 >= 1 && Newthrow.thrown == true)
            {
                score5.text = Counting.counts2.ToString();
                if (score4.text.Contains("/"))
                {
                    total2.text = (int.Parse(score5.text) + int.Parse(total1.text) + 10).ToString();

                }
                // A strike here blanks score6 and total3. With strikes in frames one and two,
                // total1 settles at 30, the most a frame can score, and total2 waits for more
                // balls.
                if(Counting.counts2==10)
                { score6.text = null; score5.text = "X"; if(score5.text.Contains("X"))
                  {
                    if (score1.text.Contains("X") && score3.text.Contains("X"))
                    {
                        total1.text = "30";score2.text = null;score4.text = null;total2.text = null; 
                        
                     }
                    if (score3.text.Contains("X")) {
                     total2.text = null;
                    }
                    total3.text = null;
                    if (score4.text.Contains("/"))
                    {
                        total2.text = (int.Parse(total1.text) + 20).ToString() ;
                        
                    }
                  }
                }
                // Two earlier strikes take this ball as frame one's second bonus, so a 7 here
                // gives 10 + 10 + 7 = 27.
                if (score1.text.Contains("X") && score3.text.Contains("X"))
                {
                    total1.text =(int.Parse(score5.text) +20).ToString() ;
                }
                if(score4.text.Contains("/"))
                    {
                      if(total1.text.Contains("X")) {  total2.text = (int.Parse(score5.text) +20).ToString() ; }else{total2.text = (int.Parse(score5.text) + int.Parse(total1.text) + 10).ToString(); }

                    }

            }
        
        }//[5]     

        else if(Newthrow.Count==5)
        {if(Newthrow.thrown==false)
        {
                // Ball 6, the second ball of frame three; counts2 holds both balls together.
                score6.text = null;
                
            }
            else if (Counting.counts2 == 0 && Newthrow.thrown == true)
            {
                score6.text = Counting.counts2.ToString();
                total3.text = Counting.counts2.ToString();
                // counts2 still being 0 means both frame-three balls were gutters, so a frame-two
                // strike is worth just 10 on top of total1.
                if(score3.text.Contains("X")) {total2.text = (int.Parse(total1.text)+10).ToString();}
                

            }
            else if (Counting.counts2 >= 1 && Newthrow.thrown == true)
            {
                score6.text =(Counting.counts2 - int.Parse(score5.text)).ToString() ;
                total3.text = Counting.counts2.ToString();
                if(Counting.counts2==10)
                {score6.text = "/";total3.text = null;
                    // A spare here after a frame-two strike gives frame two 10 + 10 = 20 on top of
                    // total1.
                    if (score3.text.Contains("X"))
                    {
                        total2.text = (int.Parse(total1.text)+20).ToString();
                    }
                }
                // For an open frame three after a frame-two strike, frame two gets 10 plus both
                // frame-three balls, which total3 holds before the running sum below. total1 of 17
                // and balls of 3 and 4 give total2 = 34.
                if (score3.text.Contains("X")&&total3.text!="")
                {
                    if (total1.text.Contains("X")) { total2.text = (int.Parse(total3.text) + 30).ToString(); } else { total2.text = (int.Parse(total1.text) + int.Parse(total3.text) + 10).ToString(); }

                }


            }
            if (total3.text != "")
                total3.text = (int.Parse(total3.text) + int.Parse(total2.text)).ToString();
            int.TryParse(score6.text, out throwcount6);
        }//[6]

        else if(Newthrow.Count==6)
        {
            // Ball 7, the first ball of frame four, read from counts3.
            if (Newthrow.thrown == false)
            {
                score7.text = null;
                
            }
            else if (Counting.counts3 == 0 && Newthrow.thrown == true)
            {
                score7.text = Counting.counts3.ToString();
                // Strikes in frames two and three make frame two 10 + 10 + this ball, added to
                // total1.
                if(score3.text.Contains("X")&&score5.text.Contains("X"))
                {
                    total2.text =(int.Parse(total1.text)+20+int.Parse( score7.text)).ToString() ;
                }

                if (score6.text.Contains("/"))
                {
                    total3.text = (int.Parse(total2.text) + int.Parse(score7.text)+10).ToString();
                }
 
            }
            else if (Counting.counts3 >= 1 && Newthrow.thrown == true)
            {
                score7.text = Counting.counts3.ToString();
                if (score3.text.Contains("X") && score5.text.Contains("X"))
                {
                    total2.text = (int.Parse(total1.text) + 20+int.Parse(score7.text)).ToString() ;
                }
                // A strike here blanks score8 and total4. Three strikes in a row (frames two,
                // three and four) give frame two 30, and total3 waits for frame five.
                if(Counting.counts3==10)
                {score8.text = null; score7.text = "X"; total4.text = null;
                   if(score7.text.Contains("X"))
                    {
                      if(score5.text.Contains("X")&&score3.text.Contains("X"))
                        {
                            total2.text =(int.Parse(total1.text)+30).ToString() ;
                            total3.text = null;
                        }
                        if(score5.text.Contains("X"))
                         {total3.text = null;}

                    }

                   // A frame-three spare followed by a strike is worth 20 on top of total2.
                   if(score6.text.Contains("/"))
                    {
                        total3.text = (int.Parse(total2.text) +20).ToString();
                    }

                }
                if (score6.text.Contains("/"))
                { 
                    total3.text = (int.Parse(total2.text) + int.Parse(score7.text)+10).ToString();
                    
                }

            }
        }//[7]

        else if (Newthrow.Count==7)
        {
            // Ball 8, the second ball of frame four; counts3 holds both balls.
            if (Newthrow.thrown == false)
            {
                score8.text = null;

            }
            else if (Counting.counts3 == 0 && Newthrow.thrown == true)
            {
                score8.text = (Counting.counts3).ToString();
                total4.text = Counting.counts3.ToString();
                // counts3 still being 0 means two gutters, so a frame-three strike adds only 10.
                if(score5.text.Contains("X")) {total3.text = (int.Parse(total2.text)+10).ToString();}


            }
            else if (Counting.counts3 >= 1 && Newthrow.thrown == true)
            {
                score8.text = (Counting.counts3 - int.Parse(score7.text)).ToString();
                total4.text = Counting.counts3.ToString();
                // A frame-three strike takes both frame-four balls: total2 40 with balls 2 and 5
                // gives total3 = 57.
                if (score5.text.Contains("X"))
                {
                    total3.text = (int.Parse( score7.text)+ int.Parse(score8.text)+int.Parse( total2.text)+10).ToString() ;
                }
                if(Counting.counts3==10)
                {score8.text = "/"; total4.text = null;
                   if(score5.text.Contains("X"))
                    {
                        total3.text = (int.Parse(total2.text) +20).ToString();

                    }
                }
                

            }
            if (total4.text != "")
                total4.text=(int.Parse(total4.text)+int.Parse(total3.text)).ToString() ;
            int.TryParse(score8.text, out throwcount8);
        }//[8]
        
        // Ball 9, the first ball of frame five, read from counts4. The pattern from here to frame
        // nine repeats frames three and four, shifted by one frame.
        if (Newthrow.Count==8)
        {
            if(Newthrow.thrown==false)
            {
                score9.text = null;
                
            }
            else if (Counting.counts4 == 0 && Newthrow.thrown == true)
            {
                score9.text = Counting.counts4.ToString();
                // Strikes in frames three and four make frame three total2 + 20 + this ball.
                if (score5.text.Contains("X") && score7.text.Contains("X"))
                {
                    total3.text = (int.Parse(total2.text)+20+int.Parse( score9.text)).ToString() ;
                }
                if(score8.text.Contains("/"))
                {
                    total4.text =(int.Parse(total3.text) + int.Parse(score9.text) + 10).ToString() ;
                }

            }
            else if (Counting.counts4 >= 1 && Newthrow.thrown == true)
            {
                score9.text = Counting.counts4.ToString() ;
                if (score8.text.Contains("/"))
                {
                    total4.text = (int.Parse(total3.text) + int.Parse(score9.text) + 10).ToString();

                }
                if(score5.text.Contains("X")&&score7.text.Contains("X"))
                {
                    total3.text =(int.Parse(total2.text) + 20 + int.Parse(score9.text)).ToString() ;
                }
                // A strike here blanks score10 and total5. A run of three strikes gives frame
                // three 30, and a frame-four spare gives frame four 20.
                if (Counting.counts4 == 10)
                { score10.text = null; score9.text = "X";if(score9.text.Contains("X"))
                    {
                      if(score7.text.Contains("X")&&score5.text.Contains("X"))
                        {
                            total3.text =(int.Parse(total2.text)+30).ToString() ;
                            total4.text =null;

                        }
                        if(score7.text.Contains("X"))
                        {
                            total4.text =null;


                        }
                    total5.text = null;
                        if (score8.text.Contains("/"))
                        {

                            total4.text = (int.Parse(total3.text)+20).ToString();


                        }
                    }


                }   

            }
        
        }//[9]

        else if(Newthrow.Count==9)
        
        {
            // Ball 10, the second ball of frame five; counts4 is cumulative across both balls.
            if (Newthrow.thrown == false)
            {
                score10.text = null;
                
            }
            else if (Counting.counts4 == 0 && Newthrow.thrown == true)
            {
                score10.text = Counting.counts4.ToString();
                total5.text = Counting.counts4.ToString();
                if(score7.text.Contains("X"))
                {
                    // With counts4 at 0 the first ball was also 0, so this sum is a frame-four
                    // strike worth 10 plus two gutters.
                    total4.text = (int.Parse(total3.text)+int.Parse(score9.text)+int.Parse(score10.text)+10).ToString();
                }

            }
            else if (Counting.counts4 >= 1 && Newthrow.thrown == true)
            {
                score10.text = (Counting.counts4 - int.Parse(score9.text)).ToString();
                total5.text = Counting.counts4.ToString();
                if(score7.text.Contains("X"))
                {
                    total4.text = (int.Parse( score9.text) + int.Parse( score10.text) + int.Parse( total3.text)+10).ToString() ;
                }
                if(Counting.counts4==10)
                {
                    score10.text = "/";total5.text=null;
                    if(score7.text.Contains("X"))
                    {total4.text = (int.Parse(total3.text) + 20).ToString(); }


                }
                // For an open frame five, total5 still holds only the frame's pins here, so frame
                // four's strike is total3 + 10 + total5.
                if(score7.text.Contains("X")&&total5.text!="")
                {
                    total4.text = (int.Parse(total3.text) + int.Parse(total5.text)+10).ToString();
                }
                


            }
            if (total5.text != "")
                total5.text = (int.Parse(total5.text) + int.Parse(total4.text)).ToString();
            int.TryParse(score10.text, out throwcount10);
        }//10

        else if(Newthrow.Count==10)
        {
            // Ball 11, the first ball of frame six, read from counts5. The >= 1 test comes before
            // the == 0 test in this branch, but the two conditions never overlap, so the order
            // does not change which one runs.
            if (Newthrow.thrown == false)
            {
                score11.text = null;

            }
            
            else  if (Counting.counts5 >= 1 && Newthrow.thrown == true)
            {
                score11.text = Counting.counts5.ToString();
                if(score10.text.Contains("/"))
                {
                    total5.text = (int.Parse(total4.text)+int.Parse(score11.text)+10).ToString();
                }
                // Strikes in frames four and five take this ball as frame four's second bonus.
                if (score7.text.Contains("X")&&score9.text.Contains("X"))
                { 
                    total4.text = (int.Parse(total3.text) + int.Parse(score11.text)+20).ToString();
                }
                if (score10.text.Contains("/"))
                {
                    total5.text = null;

                }
                // A strike here blanks score12 and total6. Three strikes in a row give frame four
                // 30, and a frame-five spare earns 20.
                if (Counting.counts5 == 10)
                {
                    score12.text = null; score11.text = "X";
                    if (score11.text.Contains("X")) { 
                    if(score9.text.Contains("X")&&score7.text.Contains("X"))
                        {
                            total4.text = (int.Parse(total3.text)+30).ToString() ;
                            total5.text =null;

                            }
                        if(score10.text.Contains("/"))
                        {
                            total5.text = (int.Parse(total4.text)+20).ToString();
                        }
                        total6.text =null;

                    }
                    
                }
                if(score10.text.Contains("/"))
                {
                    
                        total5.text =(int.Parse(total4.text)+int.Parse( score11.text)+10).ToString() ;
                }
            }
           else  if (Counting.counts5 == 0 && Newthrow.thrown == true)
            {
                score11.text = Counting.counts5.ToString();
                if (score7.text.Contains("X")&&score9.text.Contains("X"))
                {
                    
                        total4.text = (int.Parse(total3.text) + 20+int.Parse( score11.text)).ToString() ; 
                }
                if(score10.text.Contains("/"))
                {
                    total5.text = (int.Parse(total4.text) + int.Parse(score11.text)+10).ToString() ;
                }

            }
        }//[11]

        else if (Newthrow.Count==11)
        {
            // Ball 12, the second ball of frame six.
            if (Newthrow.thrown == false)
            {
                score12.text = null;
                
            }
            else if (Counting.counts5 == 0 && Newthrow.thrown == true)
            {
                score12.text = Counting.counts5.ToString();
                total6.text = Counting.counts5.ToString();
                // counts5 still being 0 means both frame-six balls were gutters, so a frame-five
                // strike is worth just 10.
                if(score9.text.Contains("X")) {total5.text = (int.Parse(total4.text)+10).ToString();}
                if(score10.text.Contains("/"))
                {
                    total5.text = (int.Parse(total4.text)+int.Parse(score11.text)+10).ToString() ;
                }

            }
            else if (Counting.counts5 >= 1 && Newthrow.thrown == true)
            {
                // counts5 is cumulative, so a frame-six total of 7 after a first ball of 4 shows
                // 3.
                score12.text = (Counting.counts5 - int.Parse(score11.text)).ToString() ;
                total6.text = Counting.counts5.ToString();
                if(score9.text.Contains("X"))
                {
                    total5.text =(int.Parse(score11.text)+int.Parse(score12.text)+int.Parse(total4.text)+10).ToString() ;
                }
                if (Counting.counts5 == 10)
                {
                    score12.text = "/";total6.text=null;
                    if(score9.text.Contains("X"))
                    {
                        total5.text = (int.Parse(total4.text)+20).ToString();

                    }


                }
            }
            if (total6.text != "")
                total6.text = (int.Parse(total6.text) + int.Parse(total5.text)).ToString();
            int.TryParse(score12.text, out throwcount12);
        }//12

        else if (Newthrow.Count==12)
        {
            // Ball 13, the first ball of frame seven, read from counts6.
            if (Newthrow.thrown == false)
            {
                score13.text = null;
                
            }
            else if (Counting.counts6 == 0 && Newthrow.thrown == true)
            {
                score13.text = Counting.counts6.ToString();
                if(score9.text.Contains("X")&&score11.text.Contains("X"))
                {
                    total5.text = (int.Parse(total4.text)+int.Parse(score13.text)+20).ToString() ;

                }
                if(score12.text.Contains("/"))
                {
                    total6.text = (int.Parse(total5.text)+int.Parse( score13.text)+10).ToString() ;
                }

            }
            else if (Counting.counts6 >= 1 && Newthrow.thrown == true)
            {
                score13.text = Counting.counts6.ToString();
                if (score12.text.Contains("/"))
                {
                    total6.text = (int.Parse(total5.text) + int.Parse(score13.text)+10).ToString();

                }
                if (score9.text.Contains("X")&&score11.text.Contains("X"))
                {
                    total5.text = (int.Parse(total4.text)+int.Parse( score13.text)+20).ToString() ;

                }
                // A strike here blanks score14 and total7. Strikes in frames five, six and seven
                // give frame five 30, and a frame-six spare earns 20.
                if (Counting.counts6 == 10)
                {
                    score14.text = null; score13.text = "X";total7.text =null;
                    if (score13.text.Contains("X"))
                    {
                        if (score11.text.Contains("X")&&score9.text.Contains("X"))
                        {
                            total5.text = (int.Parse(total4.text)+30).ToString() ;
                            total6.text =null;

                        }
                        if (score12.text.Contains("/"))
                        {
                            total6.text = (int.Parse(total5.text)+20).ToString() ;
                            
                        }
                        total7.text = null;

                    }
                    
                    
                }

            }
        }//13

        else if (Newthrow.Count==13)
        {
            // Ball 14, the second ball of frame seven.
            if (Newthrow.thrown == false)
            {
                score14.text = null;
                
            }
            else if (Counting.counts6 == 0 && Newthrow.thrown == true)
            {
                score14.text = Counting.counts6.ToString();
                total7.text = Counting.counts6.ToString();
                if(score11.text.Contains("X")) {total6.text = (int.Parse(total5.text)+10).ToString();}
                
            }
            else if (Counting.counts6 >= 1 && Newthrow.thrown == true)
            {
                score14.text = (Counting.counts6 - int.Parse(score13.text)).ToString() ;
                total7.text = Counting.counts6.ToString();
                if(score11.text.Contains("X"))
                {
                    // A frame-six strike takes both frame-seven balls: total5 60 with balls 4 and
                    // 5 gives total6 = 79.
                    total6.text =(int.Parse(score13.text)+int.Parse(score14.text)+int.Parse(total5.text)+10).ToString();
                }
                if (Counting.counts6 == 10)
                {
                    score14.text = "/";total7.text=null;
                    if(score11.text.Contains("X"))
                    {
                        total6.text =(int.Parse(total5.text)+20).ToString() ;
                    }
                    
                }
                
            }
            if (total7.text != "")
                total7.text = (int.Parse(total7.text) + int.Parse(total6.text)).ToString();
            int.TryParse(score14.text, out throwcount14);
        }//14

        else if (Newthrow.Count==14)
        {
            // Ball 15, the first ball of frame eight, read from counts7.
            if (Newthrow.thrown == false)
            {
                score15.text = null;
            }  
            else if (Counting.counts7 == 0 && Newthrow.thrown == true)
            {
                score15.text = Counting.counts7.ToString();
                if (score11.text.Contains("X")&&score13.text.Contains("X"))
                {
                    total6.text = (int.Parse(total5.text)+int.Parse(score15.text)+20).ToString();

                }
                if(score14.text.Contains("/"))
                {
                    total7.text = (int.Parse(total6.text)+int.Parse(score15.text)+10).ToString() ;
                }

            }
            else if (Counting.counts7 >= 1 && Newthrow.thrown == true)
            {
                score15.text = Counting.counts7.ToString();
                if (score11.text.Contains("X")&&score13.text.Contains("X"))
                {
                    total6.text = (int.Parse(total5.text)+int.Parse(score15.text)+20).ToString();

                }
                if (score14.text.Contains("/"))
                {
                    total7.text = (int.Parse(total6.text)+int.Parse( score15.text)+10).ToString();

                }
               // A strike here blanks score16 and total8, and settles earlier strikes and spares
               // the same way as in frame seven.
               if (Counting.counts7 == 10)
                {
                    score16.text = null; score15.text = "X"; total8.text = null;
                    if (score15.text.Contains("X"))
                    {
                        if (score13.text.Contains("X") && score11.text.Contains("X"))
                        {
                            total6.text = (int.Parse(total5.text)+30).ToString() ;
                            total7.text =null;

                        }
                        if (score14.text.Contains("/"))
                        {
                            total7.text = (int.Parse(total6.text)+20).ToString();
                        }
                        total8.text = null;
                    }
                }

            }
            else if (Counting.counts7 == 0 && Newthrow.thrown == true)
            {
                score15.text = Counting.counts7.ToString();

            }
        }//15

        else if (Newthrow.Count==15)
        {
            // Ball 16, the second ball of frame eight.
            if (Newthrow.thrown == false)
            {
                score16.text = null;
                
            }
            else if (Counting.counts7 == 0 && Newthrow.thrown == true)
            {
                score16.text = Counting.counts7.ToString();
                total8.text = Counting.counts7.ToString();
                if(score13.text.Contains("X")) {total7.text = (int.Parse(total6.text)+10).ToString();}

            }
            else if (Counting.counts7 >= 1 && Newthrow.thrown == true)
            {
                score16.text = (Counting.counts7 - int.Parse(score15.text)).ToString() ;
                total8.text = Counting.counts7.ToString();
                if(score13.text.Contains("X"))
                {
                    // A frame-seven strike takes both frame-eight balls plus 10 on top of total6.
                    total7.text = (int.Parse(score15.text)+int.Parse(score16.text)+int.Parse(total6.text)+10).ToString() ;
                }
                if(Counting.counts7==10)
                {
                    score16.text = "/";total8.text=null;
                    if(score13.text.Contains("X"))
                    {
                        total7.text= (int.Parse(total6.text)+20).ToString();
                    
                    }

                }

            }
            if (total8.text != "")
                total8.text = (int.Parse(total8.text) + int.Parse(total7.text)).ToString();
            int.TryParse(score16.text, out throwcount16);
        }//16

        else if (Newthrow.Count==16)
        {
            // Ball 17, the first ball of frame nine, read from counts8.
            if (Newthrow.thrown == false)
            {
                score17.text = null;
                
            }
            else if (Counting.counts8 >= 1 && Newthrow.thrown == true)
            {
                score17.text = Counting.counts8.ToString();
                if(score13.text.Contains("X")&&score15.text.Contains("X"))
                {
                    total7.text = (int.Parse(total6.text)+int.Parse(score17.text)+ 20).ToString(); 

                }
                if(score16.text.Contains("/"))
                {
                    total8.text =(int.Parse(total7.text)+int.Parse(score17.text)+10).ToString() ;

                }
                // A strike here blanks score18 and total9. Three strikes in a row give frame seven
                // 30, and a frame-eight spare earns 20.
                if (Counting.counts8 == 10)
                {
                    score18.text = null;score17.text = "X";total9.text=null;
                    if (score17.text.Contains("X"))
                    {
                        if (score15.text.Contains("X")&&score13.text.Contains("X"))
                        {
                            total7.text = (int.Parse(total6.text)+30).ToString();
                            total8.text =null;


                        }
                        if (score16.text.Contains("/"))
                        {
                            total8.text = (int.Parse(total7.text) + 20).ToString() ;
                            
                        }
                        total9.text =null;

                    }
                }
                
            }
            else if (Counting.counts8 == 0 && Newthrow.thrown == true)
            {
                score17.text = Counting.counts8.ToString();
                if (score13.text.Contains("X")&&score15.text.Contains("X"))
                {
                    total7.text = (int.Parse(total6.text)+int.Parse( score17.text)+ 20).ToString() ;
                }
                if(score16.text.Contains("/"))
                {
                    total8.text = (int.Parse(total7.text)+int.Parse(score17.text)+10).ToString() ;
                }



            }
        }//17

        else if(Newthrow.Count==17)
        {
            // Ball 18, the second ball of frame nine.
            if (Newthrow.thrown == false)
            {
                score18.text = null;
                
            }
            else if (Counting.counts8 == 0 && Newthrow.thrown == true)
            {
                score18.text = Counting.counts8.ToString() ;
                total9.text = Counting.counts8.ToString() ;
                if(score15.text.Contains("X")) {total8.text = (int.Parse(total7.text)+10).ToString();}
            }
            else if (Counting.counts8 >= 1 && Newthrow.thrown == true)
            {
                score18.text = (Counting.counts8 - int.Parse(score17.text)).ToString();
                total9.text = Counting.counts8.ToString();
                // Any count of 10 or more on this ball is shown as a spare, and total9 waits for
                // ball 19.
                if(Counting.counts8>=10)
                {
                    score18.text = "/";total9.text=null;
                    if(score15.text.Contains("X"))
                    {
                        total8.text = (int.Parse(total7.text) + 20 ).ToString() ;
                    }
                }
                if (score15.text.Contains("X")&&total9.text!="")
                {
                    total8.text =(int.Parse(score17.text)+int.Parse(score18.text)+int.Parse(total7.text)+10).ToString() ;
                }
                if (Counting.counts8 == 10)
                {
                    score18.text = "/"; total9.text = null;

                }

            }
            if (total9.text != "")
                total9.text=(int.Parse(total9.text)+int.Parse(total8.text)).ToString() ;
            int.TryParse(score18.text, out throwcount18);
        }//18
        else if (Newthrow.Count==18)
        {
            // Ball 19, the first ball of frame ten, read from counts9.
            if (Newthrow.thrown == false)
            {
                score19.text = null;
                 }
            else if (Counting.counts9 == 0 && Newthrow.thrown == true)
            {
                score19.text = Counting.counts9.ToString() ;
                if (score15.text.Contains("X")&&score17.text.Contains("X"))
                {
                    total8.text =(int.Parse(total7.text)+ int.Parse( score19.text)+ 20).ToString() ;
                }
                // After a frame-nine spare this is final: total8 + 10 + this ball. After a
                // frame-nine strike it is only a first value, which ball 20 recomputes with both
                // bonus balls.
                if(score18.text.Contains("/")||score17.text.Contains("X"))
                {
                    total9.text = (int.Parse(total8.text)+int.Parse(score19.text)+10).ToString() ;
                }
                

           }
            else if (Counting.counts9 >= 1 && Newthrow.thrown == true)
            {
                score19.text = Counting.counts9.ToString() ;
                if (score17.text.Contains("X"))
                {
                    if (score15.text.Contains("X"))
                    {
                        total8.text = (int.Parse(total7.text)+int.Parse( score19.text)+ 20).ToString() ;
                    }
                    total9.text = (int.Parse(total8.text)+int.Parse(score19.text)+10).ToString() ;

                    }
                if(score18.text.Contains("/"))
                {
                    total9.text = (int.Parse(total8.text)+int.Parse(score19.text)+10).ToString() ;
                }
                // A first-ball strike in frame ten shows X. Testing the text for "10" catches the
                // same case through the digit just written above.
                if(Counting.counts9==10||score19.text.Contains("10"))
                {
                    score19.text = "X";
                    if(score17.text.Contains("X"))
                    {
                        if (score18.text.Contains("/"))
                        { score19.text = "X";
                          total9.text = (int.Parse(total8.text) + 20).ToString();
                        }
                        // Strikes in frames eight, nine and ten give frame eight 30. total9 is
                        // then blanked until ball 20 is known.
                        if (score15.text.Contains("X"))
                        {
                            total8.text = (int.Parse(total7.text) + 30).ToString(); total9.text = null;
                        }
                        else
                        {
                            total9.text = (int.Parse(total8.text) + 20).ToString();
                        }
                    score19.text = "X"; 

                    }
                
                    
                }
                 
                

            }
        }//19

        else if (Newthrow.Count==19)
        {
            // Ball 20 on a fresh rack after a strike on ball 19; counts10 holds this ball alone.
            if (Counting.counts9 == 10 && ForText20)
            {
                if (Newthrow.thrown == false)
                {
                    score20.text = null;

                }
                else if (Counting.counts10 == 0 && Newthrow.thrown == true)
                {
                    score20.text = Counting.counts10.ToString();
                    if(score17.text.Contains("X"))
                    {
                        total9.text = (int.Parse(total8.text) + Counting.counts9 + Counting.counts10+10).ToString();

                    }
                    // Frame ten so far is both balls on top of total9, so a strike then a gutter
                    // adds 10 + 0.
                    total10.text =(Counting.counts9+Counting.counts10+int.Parse(total9.text)).ToString() ;


                }
                else if (Counting.counts10 >= 1 && Newthrow.thrown == true)
                {
                    score20.text = Counting.counts10.ToString();
                    if (score17.text.Contains("X"))
                    {
                        total9.text = (int.Parse(total8.text) + Counting.counts9 + Counting.counts10+10).ToString();
                        if (score19.text.Contains("X"))
                        {
                            // After a frame-nine strike and a strike on ball 19, frame nine is
                            // total8 + 10 + 10 + counts10.
                            total9.text = (int.Parse(total8.text)+ Counting.counts10+20).ToString();
                            total10.text = (int.Parse(total9.text) + Counting.counts10+10).ToString();
                        }

                    }

                    total10.text = (Counting.counts10+Counting.counts9+int.Parse(total9.text)).ToString();
                    // A second strike shows X and earns the third ball. With a frame-nine strike,
                    // frame nine reaches its maximum of 30, and total10 starts at total9 + 20.
                    if (Counting.counts10 == 10|| score20.text.Contains("10"))
                    {
                        scoreFor21 = true;
                        score20.text = "X";
                        if (score17.text.Contains("X"))
                        {
                            total9.text = (int.Parse(total8.text)+30 ).ToString();
                            total10.text =(int.Parse(total9.text)+20).ToString();
                        }
        

                    }
                }
                // Stores 0 when score20 shows X.
                int.TryParse(score20.text, out throwcount20);





            }
            else
            {
                // Ball 20 as the second ball of the same rack as ball 19; counts9 holds both balls
                // together.
                if (Newthrow.thrown == false)
                {
                    // Once this path is taken, ForText20 stays false, so later Updates for ball 20
                    // keep using counts9 even if counts9 changes afterwards, until Newthrow.Awake
                    // sets it back for the next game.
                    ForText20 = false;
                    score20.text = null;

                }
                else if (Counting.counts9 == 0 && Newthrow.thrown == true)
                {
                    score20.text = Counting.counts9.ToString();
                    // Both frame-ten balls missed, so total10 equals total9 and no third ball
                    // follows.
                    total10.text = (int.Parse(total9.text) + Counting.counts9).ToString();

                }
                else if (Counting.counts9 >= 1 && Newthrow.thrown == true)
                {
                    // Cumulative subtraction again: 9 down after a first ball of 6 shows 3.
                    score20.text = (Counting.counts9 - int.Parse(score19.text)).ToString() ;
                    if(Counting.counts9>=10)
                    {instance21 = true;
                        score20.text ="/";total10.text=(int.Parse(total9.text)+10).ToString() ;
                    }
                    // An open frame ten totals total9 plus counts9, so 50 plus 9 gives 59.
                    total10.text = (int.Parse(total9.text)+Counting.counts9).ToString() ;
                    // When the second ball clears the rack, total10 is set again to total9 + 10,
                    // and a frame-nine strike is scored 20: 10 for the strike plus 10 pins across
                    // balls 19 and 20.
                    if(Counting.counts9>=10)
                    {instance21 = true;
                        score20.text ="/";total10.text=(int.Parse(total9.text)+10).ToString();
                        if(score17.text.Contains("X"))
                        {
                            total9.text = (int.Parse(total8.text) + 20).ToString();
                        }
                    }
                    // An open frame ten after a frame-nine strike gives frame nine both frame-ten
                    // balls. total10 was computed from total9 above, so it picks up this corrected
                    // total9 on the next Update, because the branch reruns every frame while Count
                    // is 19.
                    if(score17.text.Contains("X")&&!score20.text.Contains("/"))
                    {
                        total9.text =(int.Parse(score19.text)+int.Parse(score20.text)+ int.Parse(total8.text)+10).ToString();
                    }
                    if (Counting.counts9 == 10)
                    {
                        scoreFor21 = true;
                        instance21 = true;
                        score20.text = "/"; total10.text = (int.Parse(total9.text) +10).ToString() ;

                    }

                }
                int.TryParse(score20.text, out throwcount20);
            }
          
        }
        else if (Newthrow.Count == 20)
        {
            // A third ball is bowled only after a strike on ball 19 or a spare on ball 20.
            // Otherwise Count is moved to 21 and the game ends.
            if (score19.text.Contains("X") || score20.text.Contains("/"))
            {
                // After a spare or strike on ball 20, ball 21 is on a fresh rack and is read from
                // counts11.
                if (score20.text.Contains("/") || score20.text.Contains("X"))
                {
                    if (Newthrow.thrown == false)
                    { score21.text = null; }
                    else if (Counting.counts11 == 0 && Newthrow.thrown == true)
                    {
                        score21.text = Counting.counts11.ToString();
                        // A gutter third ball adds 0, leaving total10 as ball 20 set it.
                        total10.text = (int.Parse(total10.text) + int.Parse(score21.text)).ToString();
                    }
                    else if (Counting.counts11 >= 1 && Newthrow.thrown == true)
                    {
                        score21.text = Counting.counts11.ToString();
                        // Frame ten is total9 plus all three balls, so three strikes on a total9
                        // of 200 give 200 + 10 + 10 + 10 = 230.
                        total10.text = (int.Parse(total9.text)+Counting.counts10+Counting.counts9+Counting.counts11).ToString() ;
                        finalscore = int.Parse(total10.text);
                        if(Counting.counts11 == 10||score21.text.Contains("10"))
                        {
                            score21.text = "X"; total10.text = (int.Parse(total9.text)+Counting.counts10+ Counting.counts9+10).ToString();

                        }
                        total10.text = (int.Parse(total9.text) + Counting.counts10 + Counting.counts9 + Counting.counts11).ToString();
                    
                }
                }
                else
                {

                    // Here ball 19 was a strike and ball 20 left pins, so ball 21 finishes that
                    // rack. counts10 is cumulative, and the mark is counts10 minus ball 20.
                    if (Newthrow.thrown == false)
                    { score21.text = null; }
                    else if (Counting.counts10 == 0 && Newthrow.thrown == true)
                    {
                        score21.text = Counting.counts10.ToString();

                    }
                  
                    else if (Counting.counts10 >= 1 && Newthrow.thrown == true)
                    {
                        score21.text = (Counting.counts10 - int.Parse(score20.text)).ToString();
                        // Strike then the rest of a rack: total9 + 10 + counts10, so 150 + 10 + 8
                        // gives 168.
                        total10.text = (int.Parse(total9.text) + Counting.counts10 + Counting.counts9).ToString();
                        finalscore = int.Parse(total10.text);
                        
                        if(Counting.counts10>=10)
                        {score21.text ="/";total10.text =(int.Parse(total9.text)+Counting.counts10+Counting.counts9).ToString();
                        }
                        if(Counting.counts10 == 10)
                        {
                            score21.text = "/"; total10.text = (int.Parse(total9.text) + Counting.counts10+Counting.counts9).ToString();

                        }


                    }
                    // Runs on every Update in this path, even before ball 21 is bowled, so total10
                    // always shows total9 + counts9 + counts10.
                    total10.text = (int.Parse(total9.text) + Counting.counts10 + Counting.counts9).ToString();
                }
            }
            else
            { Newthrow.Count = 21; }

        }
        else if ( Newthrow.Count == 21)
        {
            // Invoke finds appload by name and calls it after one second, so renaming the method
            // stops the move to the game-over scene.
            Invoke("appload",1f);


        }
		
	}
    /// <summary>
    /// Ends the game: reads the final score back from the total10 label, so that label must hold a
    /// number by then.
    /// </summary>
    void appload()


    {
        
        finalscore = int.Parse(total10.text) ;
        // GetInt returns 0 when HighestScore has never been saved, so any positive first score
        // gets stored.
        if (finalscore > PlayerPrefs.GetInt("HighestScore"))

        {
            PlayerPrefs.SetInt("HighestScore",finalscore);


        }
        // Loads the next scene by name; Gameoverscene has to be in the build's scene list.
        Application.LoadLevel("Gameoverscene");

    }
}
