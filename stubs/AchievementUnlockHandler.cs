// Stand-in for the achievement re-check of the Play Games services plugin (service not rebuilt): it
// counts and prints each request to re-check pending achievements; the unlocks themselves go through
// AchievementHandler -> PlayGameServicesHandler.UnlockAchievement. It holds no game logic.
using UnityEngine;

public class AchievementUnlockHandler : MonoBehaviour {

	public static AchievementUnlockHandler myScript;

	public int checks;

	void Awake() {
		// One service object for the whole run; a copy in a later scene removes itself.
		if (myScript != null && myScript != this) {
			Destroy (this);
			return;
		}
		myScript = this;
		DontDestroyOnLoad (gameObject);
	}

	public void Check_AchievementUnlock() {
		checks++;
		print ("AchievementUnlockHandler.Check_AchievementUnlock: check " + checks);
	}
}
