// Stand-in for the sharing library wrapper (Facebook share; service not rebuilt): it keeps and prints
// the text it is handed (empty = the library's default text). It holds no game logic.
using UnityEngine;
using System.Collections.Generic;

public class CaltaVoLibHandler : MonoBehaviour {

	public static CaltaVoLibHandler Instance;

	// Texts shared, in order.
	public List<string> shared = new List<string> ();

	void Awake() {
		// One service object for the whole run; a copy in a later scene removes itself.
		if (Instance != null && Instance != this) {
			Destroy (this);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void FBShare(string description) {
		shared.Add (description);
		print ("CaltaVoLibHandler.FBShare: text=" + (string.IsNullOrEmpty (description) ? "(default text)" : description));
	}
}
