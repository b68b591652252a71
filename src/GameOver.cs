/*
 * Records finishers as they cross a finish trigger. An object tagged "metal" is ranked with
 * AITimer's clock and an object tagged "AI" with Timer's clock, each once and only after its lap
 * counter passes 1. Both branches share the rank counter, so ranks follow arrival order, and both
 * push lines onto RankStrings and TimeStrings. Only the "AI" finish sets finished. That makes
 * Update copy the lists into the GUIText fields and OnGUI draw the score card with a restart
 * button.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class GameOver : MonoBehaviour
{
    /// <summary>
    /// Only the "AI" branch sets this flag, and it gates both the text update and the score card.
    /// </summary>
    public bool finished;

    public bool AIranked;

    public int rank;

    public int r = 1;

    public Array TimeStrings = new Array();

    public GUIText guiRank;

    public GUIText guiTime;

    public Array RankStrings = new Array();

    public GameObject plane;

    public virtual void Start()
    {
        // The plane starts hidden and is shown by whichever finisher is recorded first.
        plane.SetActiveRecursively(false);
    }

    public virtual void OnTriggerEnter(Collider collider)
    {
        // Requires a lap count above 1, so the first crossing at the start of the race is not
        // treated as a finish; a car that has finished is not ranked again on a later lap.
        if (!AIranked && AICarCheckPoint.currentLap > 1 && collider.gameObject.CompareTag("metal"))
        {
            AIranked = true;
            plane.SetActiveRecursively(true);
            AITimer.AIfinished = true;
            ++rank;
            RankStrings.Push("\n#" + rank + " " + collider.gameObject.name);
            // Pads minutes and seconds to two digits; 5 and 7 give "Time : 05:07", 12 and 30 give
            // "Time : 12:30".
            if (AITimer.minutes < 10)
            {
                if (AITimer.seconds < 10)
                    TimeStrings.Push("\nTime : 0" + AITimer.minutes + ":0" + AITimer.seconds);
                else
                    TimeStrings.Push("\nTime : 0" + AITimer.minutes + ":" + AITimer.seconds);
            }
            else if (AITimer.seconds < 10)
                TimeStrings.Push("\nTime : " + AITimer.minutes + ":0" + AITimer.seconds);
            else
                TimeStrings.Push("\nTime : " + AITimer.minutes + ":" + AITimer.seconds);
        }

        // The two tags differ, so one collider can match at most one of the two branches.
        if (!finished && CarCheckPoint.currentLap > 1 && collider.gameObject.CompareTag("AI"))
        {
            plane.SetActiveRecursively(true);
            finished = true;
            Timer.isFinished = true;
            ++rank;
            RankStrings.Push("\n#" + rank + " " + collider.gameObject.name);
            if (Timer.mins < 10)
            {
                if (Timer.secs < 10)
                    TimeStrings.Push("\nTime : 0" + Timer.mins + ":0" + Timer.secs);
                else
                    TimeStrings.Push("\nTime : 0" + Timer.mins + ":" + Timer.secs);
            }
            else if (Timer.secs < 10)
                TimeStrings.Push("\nTime : " + Timer.mins + ":0" + Timer.secs);
            else
                TimeStrings.Push("\nTime : " + Timer.mins + ":" + Timer.secs);
            return;
        }
    }

    public virtual void OnTriggerExit(Collider collider)
    {
        // Leaving the trigger clears AITimer.AIfinished again, even after the first branch has set
        // it.
        if (collider.gameObject.CompareTag("metal"))
            AITimer.AIfinished = false;
    }

    public virtual void Update()
    {
        if (finished)
        {
            guiRank.text = RankStrings.ToString();
            guiTime.text = TimeStrings.ToString();
        }
    }

    public virtual void OnGUI()
    {
        if (finished)
        {
            // The screen size is halved with integer division before the cast. At 1920 by 1080,
            // the box starts at 810, 440.
            GUI.Box(new Rect((float) (Screen.width / 2 - 150), (float) (Screen.height / 2 - 100), 300, 300),
                "<size=50>Score Card</size>");
            GUI.Label(new Rect((float) (Screen.width / 2 - 150), (float) (Screen.height / 2 - 250), 300, 75),
                "<size=50><color=blue>Game Over</color></size>");
            if (GUI.Button(new Rect((float) (Screen.width / 2 - 100), (float) (Screen.height / 2 - 175), 150, 50),
                "Restart"))
                Application.LoadLevel(Application.loadedLevel);
            ++r;
        }
    }
}
