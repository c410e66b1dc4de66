using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

internal static class PellatoTMUtils
{
	private static System.Random _random = new System.Random ();
	/// <summary>
	/// Returns a shuffled copy and leaves the input unchanged. Each string gets a random key, and
	/// sorting by that key gives the new order.
	/// </summary>
	public static string[] RandomizeStrings(string[] arr)
	{
		List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
		// Add all strings from array
		// Add new random int each time
		foreach (string s in arr)
		{
			list.Add(new KeyValuePair<int, string>(_random.Next(), s));
		}
		var sorted = from item in list orderby item.Key select item;
		// Allocate new array
		string[] result = new string[arr.Length];
		// Copy values to array
		int index = 0;
		foreach (KeyValuePair<int, string> pair in sorted)
		{
			result[index] = pair.Value;
			index++;
		}
		// Return copied array
		return result;
	}
}
