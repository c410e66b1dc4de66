/*
 * Keeps a scene singleton that forwards Facebook share requests to CaltaVoLibHandler, sending only
 * a description text or an empty string.
 */
using UnityEngine;

public class FacebookHandler : MonoBehaviour {

	private static FacebookHandler _instance;

	public static FacebookHandler Instance {
		get {
			if (_instance == null)
				_instance = FindObjectOfType<FacebookHandler>();
			return _instance;
		}
	}

	void Awake() {
		_instance = this;
	}

	public void Share() {
		CaltaVoLibHandler.Instance.FBShare (string.Empty);
	}

	/// <summary>
	/// Title and url are ignored; a null or empty description goes out as an empty string, just
	/// like the parameterless Share.
	/// </summary>
	public void Share(string title, string url, string description = null) {
		if (string.IsNullOrEmpty (description))
			CaltaVoLibHandler.Instance.FBShare (string.Empty);
		else
			CaltaVoLibHandler.Instance.FBShare (description);
	}
}
