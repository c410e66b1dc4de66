// Stand-in for PlayerPrefsX, the PlayerPrefs array helper (outside code, not available here): an int
// array is kept in PlayerPrefs as one string of comma-separated numbers under its key.
using System;
using System.Globalization;
using UnityEngine;

public class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		string[] parts = new string[intArray == null ? 0 : intArray.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			parts[i] = intArray[i].ToString(CultureInfo.InvariantCulture);
		}
		PlayerPrefs.SetString(key, string.Join(",", parts));
		return true;
	}

	// defaultSize copies of defaultValue when the key is absent
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			int[] defaults = new int[defaultSize];
			for (int i = 0; i < defaultSize; i++)
			{
				defaults[i] = defaultValue;
			}
			return defaults;
		}
		string stored = PlayerPrefs.GetString(key);
		if (string.IsNullOrEmpty(stored))
		{
			return new int[0];
		}
		string[] parts = stored.Split(',');
		int[] values = new int[parts.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			values[i] = int.Parse(parts[i], CultureInfo.InvariantCulture);
		}
		return values;
	}
}
