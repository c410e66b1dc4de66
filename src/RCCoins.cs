using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Daily bonus: one claim per calendar day along a strip of 7 days (DailyBonus_BM.objects), each
/// day paying more. The number of days claimed in the strip is stored under
/// PlayerPrefManager.dailyCoins and the date of the last claim under that key plus "Date"
/// (yyyyMMdd). Missing a day, or finishing day 7, starts the strip again at day 1.
/// </summary>
public static class RCCoins
{
	static int[] coinsPerDay = { 500, 1000, 1500, 2000, 2500, 3000, 5000 };

	static string lastDateKey = PlayerPrefManager.dailyCoins + "Date";

	/// <summary>
	/// Days already claimed in the strip, which is also the index of the next day to claim.
	/// </summary>
	public static int GetCurrentDay()
	{
		return PlayerPrefManager.getIntVal(PlayerPrefManager.dailyCoins, 0);
	}

	/// <summary>
	/// The coins today's bonus pays, or 0 when it was already claimed today.
	/// </summary>
	public static int CheckDailyCoins()
	{
		string lastDate = PlayerPrefManager.getStrVal(lastDateKey, string.Empty);
		if (lastDate != string.Empty)
		{
			int daysGone = (DateTime.Now.Date - DateTime.ParseExact(lastDate, "yyyyMMdd", CultureInfo.InvariantCulture)).Days;
			if (daysGone < 1)
			{
				return 0;
			}
			if (daysGone > 1 || GetCurrentDay() >= coinsPerDay.Length)
			{
				PlayerPrefManager.setIntVal(PlayerPrefManager.dailyCoins, 0);
			}
		}
		return coinsPerDay[GetCurrentDay()];
	}

	/// <summary>
	/// Claims today's bonus: saves today's date, moves the strip on by one day and returns the
	/// coins (0 when today's bonus was already claimed).
	/// </summary>
	public static int AddDailyCoins()
	{
		int coins = CheckDailyCoins();
		if (coins > 0)
		{
			PlayerPrefManager.setStrVal(lastDateKey, DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			PlayerPrefManager.setIntVal(PlayerPrefManager.dailyCoins, GetCurrentDay() + 1);
		}
		return coins;
	}
}
