/*
 * Static helpers for user-made levels. A coroutine downloads the published level list as JSON into
 * AllUserLevelsList and raises topLevelsReadyEvent. Generic methods turn objects into Base64 text
 * through BinaryFormatter and back, and another builds random uppercase strings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;
using System.Text;
using LitJson;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class MironoJsonListParser : MonoBehaviour {

	public static List<LVO> AllUserLevelsList = new List<LVO>();

	public static MironoJsonListParser mee;

	private int hundredCounter = 0;	

	public delegate void topLevelsReady();
	
	public static event topLevelsReady topLevelsReadyEvent;

	public static string dailyChallengelevelName = string.Empty;

	void  Start ()
	{
		mee = this;
	}


	// Reads the server's list of published levels, then tells the board it is ready.
	public static IEnumerator getAllLevels ()
	{
		WWW www = new WWW ("http://levels.example/levels/alllevels.php");
		yield return www;
		// On a request error the previous list stays and the event is not raised.
		if (www.error == null) {
			AllUserLevelsList = JsonConvert.DeserializeObject<List<LVO>> (www.text);
			if (topLevelsReadyEvent != null)
				topLevelsReadyEvent ();
		}
	}

	public static string ObjectToStr<T> (T _saveMe)
	{
		BinaryFormatter bin = new BinaryFormatter ();
		MemoryStream memstr = new MemoryStream ();
		bin.Serialize (memstr,_saveMe);
		// Base64 lets the binary output be stored as plain text; StrToObject reverses it.
		return Convert.ToBase64String (memstr.GetBuffer ());
	}
	
	public static T StrToObject<T> (string _data)  where T : class
	{
		if (!String.IsNullOrEmpty (_data)) {
			BinaryFormatter bin = new BinaryFormatter ();
			try{
				MemoryStream memstr = new MemoryStream (Convert.FromBase64String (_data));
				// A type mismatch yields null, not an exception, because of the as cast.
				return bin.Deserialize (memstr) as T;
			}
			catch(Exception e)
			{
				// Rethrows with only the message, so the original exception type and stack are
				// lost.
				throw new Exception(e.Message);
			}
		} else {
			throw new Exception("_data is null or empty");
		}
	}
	
	public static string RandomString (int size)
	{
		StringBuilder builder = new StringBuilder ();
		System.Random random = new System.Random ();
		char ch;
		for (int i=0; i<size; i++) {
			// Maps [0,1) to codes 65–90, A to Z; e.g. 0.5 gives floor(78) = 78, 'N'.
			ch = Convert.ToChar (Convert.ToInt32 (Math.Floor (26 * random.NextDouble () + 65.0)));
			builder.Append (ch);
		}
		return builder.ToString ();
	}
}
