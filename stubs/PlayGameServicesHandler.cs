// Stand-in for the Google Play Games services wrapper (service not rebuilt): sign-in, achievements and
// leaderboard. Sign-in is a plain local sign-in that always succeeds; achievements and scores are kept
// in public lists and printed. It holds no game logic.
using UnityEngine;
using System.Collections.Generic;

// What to do once signed in.
public enum SignInEvent
{
	None
}

public class PlayGameServicesHandler : MonoBehaviour {

	public static PlayGameServicesHandler Instance;

	public bool IsSignedIn;
	public List<int> unlockedAchievements = new List<int> ();
	public List<long> leaderBoardScores = new List<long> ();

	void Awake() {
		// One service object for the whole run; a copy in a later scene removes itself.
		if (Instance != null && Instance != this) {
			Destroy (this);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void AuthenticateOrLogin(SignInEvent afterSignIn) {
		IsSignedIn = true;
		// SignInEvent.None asks for nothing after the sign-in; the menu reads IsSignedIn itself.
		print ("PlayGameServicesHandler.AuthenticateOrLogin: event=" + afterSignIn + " -> signed in (local)");
	}

	// Called by BtnAct_AdsRelated.Call_Authenticate when already signed in.
	public void SignOut() {
		IsSignedIn = false;
		print ("PlayGameServicesHandler.SignOut");
	}

	public void UnlockAchievement(int index) {
		unlockedAchievements.Add (index);
		print ("PlayGameServicesHandler.UnlockAchievement: index=" + index);
	}

	public void PushScoreToLeaderBoard(long score) {
		leaderBoardScores.Add (score);
		print ("PlayGameServicesHandler.PushScoreToLeaderBoard: score=" + score);
	}

	// Called by BtnAct_AdsRelated.Call_AchShow / Call_LbShow.
	public void ShowAchievements() {
		print ("PlayGameServicesHandler.ShowAchievements: unlocked=" + string.Join (",", unlockedAchievements));
	}

	public void ShowLeaderBoard() {
		print ("PlayGameServicesHandler.ShowLeaderBoard: scores=" + string.Join (",", leaderBoardScores));
	}
}
