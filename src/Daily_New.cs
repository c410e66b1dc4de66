/*
 * Manages a daily challenge deadline kept as an invariant-culture string under dailyCTime. On
 * enable, an empty stored value makes the challenge available. Otherwise ValidateDailyTime
 * compares the deadline with the current time. Once the deadline has passed, the challenge becomes
 * available and a new deadline one day later is saved. While the deadline is still ahead, the
 * challenge is unavailable and timeTxt shows the time left.
 */
using UnityEngine;
using System;
using System.Globalization;
using UnityEngine.UI;

public class Daily_New : MonoBehaviour {

    public Text timeTxt;
    System.TimeSpan remainingTime;
    void OnEnable()
    {
        CheckAvailability();
    }

    void CheckAvailability()
    {
        Debug.Log("---  " + PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime, string.Empty));
        
        if (PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime, string.Empty) == string.Empty)
        {
        DailyChallengeTimer.DailyChallangeActive = true;
        }
        else
        {
            DateTime deadline = DateTime.Parse(PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime, string.Empty), CultureInfo.InvariantCulture);
            ValidateDailyTime();
        }
    }

    public void ValidateDailyTime()
    {
        string deadlineText = string.Empty;
        if (!PlayerPrefManager.hasKey(PlayerPrefManager.dailyCTime))
        {
            // On a first call the new deadline is about 24 hours away, so the check below marks
            // the challenge unavailable.
            PlayerPrefManager.setStrVal(PlayerPrefManager.dailyCTime, DateTime.Now.AddDays(1).ToString(CultureInfo.InvariantCulture));
            deadlineText = PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime, string.Empty);
        }
        else
        {
 
            deadlineText = PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime, string.Empty);
        }
        DateTime deadline = DateTime.Parse(deadlineText, CultureInfo.InvariantCulture);
        remainingTime = (deadline - DateTime.Now);
        Debug.Log(" remainig time span " + remainingTime + " Days" + remainingTime.Days + " hrs " + remainingTime.TotalHours);

        // For example, with a deadline of 18:00 and a current time of 19:30, TotalHours is -1.5,
        // so the challenge becomes available again.
        if (remainingTime.TotalHours<=0) 
        {
            DailyChallengeTimer.DailyChallangeActive = true;
            PlayerPrefManager.setStrVal(PlayerPrefManager.dailyCTime, DateTime.Now.AddDays(1).ToString(CultureInfo.InvariantCulture));
        }
        else
        {
            DailyChallengeTimer.DailyChallangeActive = false;
            // The parts are not zero-padded, so 5 h 3 min 7 s shows as "5:3:7".
            timeTxt.text = remainingTime.Hours + ":"+ remainingTime.Minutes + ":" + remainingTime.Seconds;
            if (!PlayerPrefManager.hasKey(PlayerPrefManager.Editor_levelsplayed))
            {
                PlayerPrefManager.setIntVal(PlayerPrefManager.Editor_levelsplayed, 1);
            }
        }

    }

}
