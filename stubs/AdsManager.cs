// Stand-in for the ad network SDK wrapper (service not rebuilt): interstitials, rewarded videos, more
// games, rate/share dialogs, promo popup, toasts, the in-house menu ad and the ads config (delays,
// rate/share levels, product ids, OneSignal app id). Every call prints what it was asked with what; a
// rewarded video "plays" for a frame and ends in the game's reward callback (MyAdsManager.VideoSucces_*);
// in gameConfigs it shows the in-house menu ad (MenuAdHandler.Enable) and LoadNextLevel goes on to
// MENU_BIKEMASTER. It holds no game logic.
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public enum ReachedPage
{
	Menu,
	InGame,
	LevelComplete,
	LevelFail
}

public class AdsManager : MonoBehaviour {

	public static AdsManager Instance;

	[System.Serializable]
	public class ProductId {
		public string id;
	}

	// Ads config (the service would fetch it).
	public float levelCompleteAdDelay = 1f;
	public float levelFailAdDelay = 1f;
	public float nextSceneLoadingDelay = 1f;
	public string nextScene = "MENU_BIKEMASTER";
	public string menuAdMarketUrl = "market://details?id=com.example.promoted";
	public string onesignalAppId = "onesignal-app-id";
	public List<int> rateLevels = new List<int> ();
	public List<int> shareLevels = new List<int> ();
	// Ids 0..8 as MyAdsManager.InAppSucces handles them.
	public ProductId[] productIds = new ProductId[] {
		new ProductId { id = "product_0" }, new ProductId { id = "product_1" }, new ProductId { id = "product_2" },
		new ProductId { id = "product_3" }, new ProductId { id = "product_4" }, new ProductId { id = "product_5" },
		new ProductId { id = "product_6" }, new ProductId { id = "product_7" }, new ProductId { id = "product_8" }
	};

	public bool IsRated;
	public bool IsShared;

	string sceneSeen;

	void Awake() {
		// One service object for the whole run; a copy in a later scene removes itself.
		if (Instance != null && Instance != this) {
			Destroy (this);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	void Update() {
		if (Instance != this || sceneSeen == Application.loadedLevelName)
			return;
		sceneSeen = Application.loadedLevelName;
		// Nothing in the game leaves gameConfigs: the ads service shows its in-house ad there and
		// goes on when it is closed (MenuAdHandler.Close), or goes on at once when there is no ad.
		if (sceneSeen == "gameConfigs") {
			if (MenuAdHandler.Instance != null) {
				print ("AdsManager: showing the in-house menu ad");
				MenuAdHandler.Instance.Enable (new Texture2D (2, 2), true);
			} else {
				StartCoroutine (LoadNextLevel (nextSceneLoadingDelay));
			}
		}
	}

	public IEnumerator LoadNextLevel(float delay) {
		print ("AdsManager.LoadNextLevel: delay=" + delay + " scene=" + nextScene);
		yield return new WaitForSeconds (delay);
		Application.LoadLevel (nextScene);
	}

	public void SetStatus(ReachedPage page, int level) {
		print ("AdsManager.SetStatus: page=" + page + " level=" + level);
		ShowInterstitial (page, level);
	}

	public void SetStatusWithDelay(ReachedPage page, float delay, int level) {
		print ("AdsManager.SetStatusWithDelay: page=" + page + " delay=" + delay + " level=" + level);
		StartCoroutine (ShowInterstitialAfter (page, delay, level));
	}

	IEnumerator ShowInterstitialAfter(ReachedPage page, float delay, int level) {
		yield return new WaitForSeconds (delay);
		ShowInterstitial (page, level);
	}

	void ShowInterstitial(ReachedPage page, int level) {
		print ("AdsManager.ShowInterstitial: page=" + page + " level=" + level);
	}

	// Called by BtnAct_AdsRelated.Call_RewardVideo.
	public void ShowRewardedVideo(RewardType type) {
		print ("AdsManager.ShowRewardedVideo: reward=" + type);
		StartCoroutine (PlayRewardedVideo (type));
	}

	IEnumerator PlayRewardedVideo(RewardType type) {
		// The video "plays" for a frame (frames run even while Time.timeScale is 0).
		yield return null;
		print ("AdsManager: rewarded video watched: reward=" + type);
		if (MyAdsManager.myScript == null) {
			print ("AdsManager: no MyAdsManager to reward");
			yield break;
		}
		switch (type) {
		case RewardType.Coins:
			MyAdsManager.myScript.VideoSucces_WatchandEarn ();
			break;
		case RewardType.DoubleReward:
			MyAdsManager.myScript.VideoSucces_DoubleReward ();
			break;
		case RewardType.ExtraReward:
			MyAdsManager.myScript.VideoSucces_ExtraReward ();
			break;
		case RewardType.Unlock:
			MyAdsManager.myScript.VideoSucces_UpgradeUnlock ();
			break;
		case RewardType.WatchToResume:
			MyAdsManager.myScript.VideoSucces_ResumeGame ();
			break;
		}
	}

	public void ShowMoreGames() {
		print ("AdsManager.ShowMoreGames");
	}

	public void ShowPromoPopup() {
		print ("AdsManager.ShowPromoPopup");
	}

	public void ShowRateDialog() {
		print ("AdsManager.ShowRateDialog");
	}

	public void ShowShareDialog() {
		print ("AdsManager.ShowShareDialog");
	}

	public void ShowShareDialog(int level) {
		print ("AdsManager.ShowShareDialog: level=" + level);
	}

	public void ShowToast(string text) {
		print ("AdsManager.ShowToast: " + text);
	}
}
