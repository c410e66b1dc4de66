/*
 * Stores a timestamp in PlayerPrefs and measures the time since it was saved. StartTimer writes
 * the current time in the invariant culture's format. GetFromLastTimer parses that value back and
 * subtracts it from now. A static DailyChallangeActive flag, shared with other components, records
 * whether the challenge can be played, and Start stores the instance in mee.
 */
using UnityEngine;
using System;
using System.Globalization;

public class DailyChallengeTimer : MonoBehaviour 
{
	public static DailyChallengeTimer mee;
	public static bool DailyChallangeActive = true;
	int dailyTime;
	private static DateTime lasttime;
	private TimeSpan currentdiff;
	private int remainingTime = 23;
	private int remainingMinutes = 60;
	private int remainingDay = 1;

	private static string timerKey = "DailyChallangeCoins";

	void Start () 
	{
		mee = this;
	}
	public void validateDailyChallange()
	{
	}
	public static void StartTimer () 
	{
		lasttime = DateTime.Now;
		// Saved in the invariant culture's format, which DateTime.Parse below reads whatever the
		// device's language.
		PlayerPrefs.SetString (timerKey, lasttime.ToString (CultureInfo.InvariantCulture));
	}

	public static TimeSpan GetFromLastTimer()
	{
		string	savedTime = "n";
		TimeSpan elapsed = new TimeSpan ();
		
		if (PlayerPrefs.HasKey (timerKey)) 
		{
			savedTime = PlayerPrefs.GetString (timerKey);
			DateTime startTime = DateTime.Parse (savedTime, CultureInfo.InvariantCulture);
			elapsed = (DateTime.Now - startTime);
		} 
		else 
		{
			print ("Not saved time..");
		}
		// If no timestamp was ever saved, this returns a zero TimeSpan.
		return elapsed;
	}
	public static bool IsDayChanged()
	{
		TimeSpan currentdiff = DailyChallengeTimer.GetFromLastTimer();
		return false;
	}
}
