// Stand-in for the in-app billing service (service not rebuilt): every purchase answers unpaid and
// nothing is granted. Only a test's own code can make the next purchase pay, by setting
// Purchaser.testPays = true; then the game's success callback MyAdsManager.InAppSucces(id) runs.
// It holds no game logic.
using UnityEngine;
using System.Collections.Generic;

public class Purchaser : MonoBehaviour {

	public static Purchaser Instance;

	/// <summary>
	/// TEST-ONLY. Set only by a test's own code (no setting, file, date or command sets it): the next
	/// purchase is paid, and that purchase clears it again.
	/// </summary>
	public static bool testPays;

	// Product ids asked for, in order.
	public List<int> requests = new List<int> ();

	void Awake() {
		// One service object for the whole run; a copy in a later scene removes itself.
		if (Instance != null && Instance != this) {
			Destroy (this);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void BuyProductID(int index) {
		requests.Add (index);
		if (!testPays) {
			// The game has no failure callback; nothing is granted.
			print ("Purchaser.BuyProductID: product=" + index + " -> not paid (billing service not rebuilt)");
			return;
		}
		testPays = false;
		print ("Purchaser.BuyProductID: product=" + index + " -> paid (test)");
		if (MyAdsManager.myScript != null)
			MyAdsManager.myScript.InAppSucces (index);
		else
			print ("Purchaser: no MyAdsManager to grant the purchase");
	}
}
