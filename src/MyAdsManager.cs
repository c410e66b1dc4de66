/*
 * Routes game events to AdsManager, PlayGameServicesHandler, StoreManager and whichever game UI
 * singletons exist in the scene: screen changes, purchases, rewarded-video results and rate or
 * share prompts. The screen hooks return at once when not running on Android. Otherwise they
 * report the reached page and level to AdsManager, and the result screens do so with a delay one
 * more than AdsManager's own. Coins are kept in PlayerPrefs under the key name held in TotalCoins,
 * so Add_Coins and Get_Coins rely on Start having set that key. InAppSucces maps purchase ids to
 * unlocks, coin grants or the no-ads flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


public class MyAdsManager : MonoBehaviour {

	public static MyAdsManager myScript;

	public PopUpTypes PopUpType;

	public static string TotalCoins;

	public static bool _tempbool;

	void Awake() {
		// The last instance to run Awake becomes the static reference other scripts call through.
		myScript = this;
	}

	// Use this for initialization
	void Start () {
		// TotalCoins holds the PlayerPrefs key name, not a coin count.
		TotalCoins = "TotalCashA";
	}



	public void Check_MoreGamesLink() {
		AdsManager.Instance.ShowMoreGames ();
	}

	public enum PopUpTypes
	{
		Native = 0,
		Design = 1
	}

	public static string _tempNeedAt = "0";

	//For Menu_Level
	public void MenuAd(int CurrentLevel) {

		if (Application.platform != RuntimePlatform.Android) {
			return;
		}

		Check_DiscountPopUp ();

		if (AdsManager.Instance != null)
		AdsManager.Instance.SetStatus (ReachedPage.Menu, CurrentLevel);

		//Call GpAutheticate
		if (!PlayerPrefs.HasKey("FirstTime")) {
			Call_GPAuthenticate ();
			PlayerPrefs.SetString ("FirstTime", "Done");
		}
	}

	//For InGame
	public void IngameAd(int CurrentLevel) {


		if (Application.platform != RuntimePlatform.Android) {
			return;
		}

		if (AdsManager.Instance != null) {
			AdsManager.Instance.SetStatus (ReachedPage.InGame, CurrentLevel);
		}

	}

	//For LevelComplete
	public void LevelCompAd(int CurrentLevel) {

		if (Application.platform != RuntimePlatform.Android) {
			return;
		}

		if (AdsManager.Instance != null) {
			// The delay is AdsManager's level-complete delay plus one; for example, a delay of 2
			// is passed as 3.
			AdsManager.Instance.SetStatusWithDelay (ReachedPage.LevelComplete, AdsManager.Instance.levelCompleteAdDelay + 1, CurrentLevel);
		}

		ShowGPlusBtn ();
	}

	//For LevelFail
	public void LevelFailAd(int CurrentLevel) {
		if (Application.platform != RuntimePlatform.Android) {
			return;
		}
		
		if (AdsManager.Instance != null) {
			AdsManager.Instance.SetStatusWithDelay (ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay + 1, CurrentLevel);
		}

		ShowGPlusBtn ();
	}

	//For Google Play
	public void Call_GPAuthenticate() {
		
		// AuthenticateOrLogin is only requested when the player is not already signed in.
		if (!PlayGameServicesHandler.Instance.IsSignedIn) {
			PlayGameServicesHandler.Instance.AuthenticateOrLogin (SignInEvent.None);

		}

	}

	public static void ShowGPlusBtn() {
	}

	public static void HideGPlusBtn() {
	}




	public void InAppPacks_Succes(int CoinsCount) {
		//7) to add Coins to CurrentCash
		Add_Coins(CoinsCount);
	}

	public void UnlockAll_Levels() {
		//2)_1) to Unlock Chapter
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 15);

		if (LevelSelectionManager_m.Instance)
			LevelSelectionManager_m.Instance.UnLockAllLevels ();

		if (UI_mananger_m.Instance)
			UI_mananger_m.Instance.CheckUnlockCondition ();
	}

	public void UnlockAll_Upgrades() {
		//_2) to Unlock Upgrades
		PlayerPrefs.SetString (StaticVariables_m.UnlockedBikeStatus, "1111");


		if (BikeRotation_m.Instance)
			BikeRotation_m.Instance.UnlockAllbikes ();

		if (UI_mananger_m.Instance)
			UI_mananger_m.Instance.CheckUnlockCondition ();
		

	}

	public void UnlockAll_UpgradesnLevels() {
		//3) to Unlock Upgrades & Chapter
		UnlockAll_Upgrades();
		// UnlockAll_Levels already refreshes level selection, and that refresh runs once more
		// below.
		UnlockAll_Levels();

		if (LevelSelectionManager_m.Instance)
			LevelSelectionManager_m.Instance.UnLockAllLevels ();
		

	}

	public void Push_LB(int score) {
		//5)_1) to push the score to the leaderBoard
		PlayGameServicesHandler.Instance.PushScoreToLeaderBoard (score);
		print ("Score Push Here");
	}

	public void Push_LB(long score) {
		//5)_1) to push the score to the leaderBoard
		PlayGameServicesHandler.Instance.PushScoreToLeaderBoard (score);
		print ("Score Push Here");
	}



	//========
	public void CheckRate(int CurrentLevel ,float Delay) {

		// Each matching entry schedules its own Invoke, so a level listed twice prompts twice. For
		// example, with rateLevels {3, 5}, level 5 and Delay 1.5, CallRateAfterDelay runs 1.5
		// seconds later.
		for (int i = 0; i < AdsManager.Instance.rateLevels.Count; i++) {
			if (AdsManager.Instance.rateLevels [i] == CurrentLevel) {
				// Invoke finds the method by its string name, so renaming CallRateAfterDelay
				// silently stops the prompt.
				Invoke ("CallRateAfterDelay",Delay);
			}
		}
	}

	public void CheckShare(int CurrentLevel ,float Delay) {

		for (int i = 0; i < AdsManager.Instance.shareLevels.Count; i++) {
			if (AdsManager.Instance.shareLevels [i] == CurrentLevel) {
				Invoke ("CallShareAfterDelay",Delay);
			}
		}
	}

	void CallRateAfterDelay() {
		if (!AdsManager.Instance.IsRated) {
			// Only the Native type shows the platform rate dialog; Design does nothing here.
			switch (PopUpType) {
			case PopUpTypes.Design:
				break;

			case PopUpTypes.Native:

				Native_Rate ();

				break;

			default: break;
			}
		}
	}

	void CallShareAfterDelay() {
		if (!AdsManager.Instance.IsShared) {
			switch (PopUpType) {
			case PopUpTypes.Design:
				break;

			case PopUpTypes.Native:

				Native_Share ();

				break;
			
			default: break;
			}
		}
	}
	//=======

	public void ShowPromoPopup(string Description) {
		//1) to Call the promopopup from the different points in the game
		AdsManager.Instance.ShowPromoPopup ();
	}




	public void CheckAch_Unlock() {
		if (AchievementUnlockHandler.myScript != null)
		AchievementUnlockHandler.myScript.Check_AchievementUnlock ();
	}


	public void Add_Coins(int _coins) {
		// This is a read-modify-write on PlayerPrefs, where a missing key reads as 0.
		PlayerPrefs.SetInt (TotalCoins,(PlayerPrefs.GetInt (TotalCoins) + _coins));
	}

	public int Get_Coins() {
		return PlayerPrefs.GetInt (TotalCoins);
	}


	public void Native_Share() {
		AdsManager.Instance.ShowShareDialog ();
	}

	public void Native_Share(int _currentlevel) {
		AdsManager.Instance.ShowShareDialog (_currentlevel);
	}

	public void Native_Rate() {
		AdsManager.Instance.ShowRateDialog ();
	}

	public void VideoSucces_WatchandEarn() {

		// The UI manager is preferred over GameController; the toast below is shown even if
		// neither exists.
		if (UI_mananger_m.Instance)
			UI_mananger_m.Instance.WatchVideoGetCoin ();
		else if (GameController.Instance)
			GameController.Instance.WatchVideoGetCoin ();
		ShowToastMsg ("Congratulations you got 1000 Coins..");
	}

	public void VideoSucces_UpgradeUnlock() {
		if (WatchVideoUnlockBikes.staticScript)
			WatchVideoUnlockBikes.staticScript.videoWatched ();
	}

	public void VideoSucces_ResumeGame() {
		if(watchVideo_bikemaster._instance)
		watchVideo_bikemaster._instance.Replay ();
	}

	public void VideoSucces_DoubleReward() {
		if(GameController.Instance)
			GameController.Instance.CashMultiplier ();
	}

	public void VideoSucces_ExtraReward() {
		// The 2000 coins go through StoreManager rather than Add_Coins.
		StoreManager.AddCoins (2000,true);
		ShowToastMsg ("Congratulations you got 2000 Coins..");
	}

	public void Set_InAppPrice(Text _text, int _idcount) {
		Debug.Log ("PURCHASE: " + _idcount);
		// The price shown is the string cached in PlayerPrefs under the product id, or "Buy" if
		// none is cached. An _idcount outside productIds throws.
		_text.text = PlayerPrefs.GetString (AdsManager.Instance.productIds[_idcount].id, "Buy");
	}

	public void ShowToastMsg(string _string) {
		StartCoroutine (ShowToastMessage (_string,0));
	}

	public void ShowToastMsg(string _string, float _delay) {
		StartCoroutine (ShowToastMessage (_string,_delay));
	}

	/// <summary>
	/// This runs as a coroutine on this component, so it stops if the object is disabled or
	/// destroyed before the delay ends.
	/// </summary>
	IEnumerator ShowToastMessage(string _string, float _delay) {

		yield return new WaitForSeconds (_delay);
		AdsManager.Instance.ShowToast (_string);
	}

	public void InAppSucces(int _inAppId) {

		// Ids 0–2 unlock content, 3–7 add coins, 8 removes the ads; any unknown id grants nothing here.
		switch (_inAppId) {
		case 0:
			UnlockAll_Levels();
			break;

		case 1:
			UnlockAll_Upgrades();
			break;

		case 2:
			UnlockAll_UpgradesnLevels();
			break;
		
		case 3:
			StoreManager.AddCoins (12000,true);
			break;
		
		case 4:
			StoreManager.AddCoins (30000,true);
			break;
		
		case 5:
			StoreManager.AddCoins (75000,true);
			break;
		
		case 6:
			StoreManager.AddCoins (20000,true);
			break;
		
		case 7:
			StoreManager.AddCoins (30000,true);
			break;

		case 8:
			// Only the flag is persisted here; hiding ads depends on code that reads this key.
			PlayerPrefs.SetString("NoAdsRequired", "success");
			break;

		default:
			break;
		}
	}

	public void Check_DiscountPopUp() {
	}
}
