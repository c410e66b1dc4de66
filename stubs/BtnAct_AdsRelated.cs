// Stand-in for the button-action facade of the ads/services plugin (service not rebuilt): the game's
// buttons call it and it forwards each to the service stand-ins (AdsManager, PlayGameServicesHandler,
// Purchaser, CaltaVoLibHandler), printing what it was asked. It holds no game logic.
using UnityEngine;

public enum RewardType
{
	Coins,
	DoubleReward,
	ExtraReward,
	Unlock,
	WatchToResume
}

public class BtnAct_AdsRelated : MonoBehaviour {

	public static BtnAct_AdsRelated myScript;

	void Awake() {
		// One service object for the whole run; a copy in a later scene removes itself.
		if (myScript != null && myScript != this) {
			Destroy (this);
			return;
		}
		myScript = this;
		DontDestroyOnLoad (gameObject);
	}

	public void Call_MoreGames() {
		print ("BtnAct_AdsRelated.Call_MoreGames");
		AdsManager.Instance.ShowMoreGames ();
	}

	public void Call_AchShow() {
		print ("BtnAct_AdsRelated.Call_AchShow");
		PlayGameServicesHandler.Instance.ShowAchievements ();
	}

	public void Call_LbShow() {
		print ("BtnAct_AdsRelated.Call_LbShow");
		PlayGameServicesHandler.Instance.ShowLeaderBoard ();
	}

	// The menu's sign-in button shows "sign out" once signed in (UI_mananger_m.CheckSignIn).
	public void Call_Authenticate() {
		print ("BtnAct_AdsRelated.Call_Authenticate");
		if (PlayGameServicesHandler.Instance.IsSignedIn)
			PlayGameServicesHandler.Instance.SignOut ();
		else
			PlayGameServicesHandler.Instance.AuthenticateOrLogin (SignInEvent.None);
	}

	public void Call_PromoCode() {
		print ("BtnAct_AdsRelated.Call_PromoCode: promo code dialog (service not rebuilt), no code entered");
	}

	public void Call_FbShare() {
		print ("BtnAct_AdsRelated.Call_FbShare");
		CaltaVoLibHandler.Instance.FBShare (string.Empty);
	}

	public void Call_FBLike() {
		print ("BtnAct_AdsRelated.Call_FBLike: like page (service not rebuilt)");
	}

	// Ids as MyAdsManager.InAppSucces: 0 all levels, 1 all bikes.
	public void Call_PuchaseCheck(int id) {
		print ("BtnAct_AdsRelated.Call_PuchaseCheck: id=" + id);
		Purchaser.Instance.BuyProductID (id);
	}

	public void Call_RewardVideo(RewardType type) {
		print ("BtnAct_AdsRelated.Call_RewardVideo: reward=" + type);
		AdsManager.Instance.ShowRewardedVideo (type);
	}
}
