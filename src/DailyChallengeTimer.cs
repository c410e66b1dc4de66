using UnityEngine;
using System;

public class DailyChallengeTimer : MonoBehaviour 
{
	public static DailyChallengeTimer mee;
	/// <summary>
	/// Starts true, so the challenge counts as available until a check clears it.
	/// </summary>
	public static bool DailyChallangeActive = true;
	int dailyTime;
	private static DateTime lasttime;
	private TimeSpan currentdiff;
	private int remainingTime = 23;
	private int remainingMinutes = 60;
	private int remainingDay = 1;

	private static string keyy = "DailyChallangeCoins";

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
		// Saved in the current culture's date format; DateTime.Parse below must read it under the
		// same culture.
		PlayerPrefs.SetString (keyy, lasttime.ToString ());
	}

	public static TimeSpan GetFromLastTimer()
	{
		string	stt = "n";
		TimeSpan timee = new TimeSpan ();
		
		if (PlayerPrefs.HasKey (keyy)) 
		{
			stt = PlayerPrefs.GetString (keyy);
			DateTime timeF = DateTime.Parse (stt);
			timee = (DateTime.Now - timeF);
		} 
		else 
		{
			print ("Not saved time..");
		}
		// Zero when no time was ever saved.
		return timee;
	}
	public static bool IsDayChanged()
	{
		TimeSpan currentdiff = DailyChallengeTimer.GetFromLastTimer();
		return false;
	}
}
