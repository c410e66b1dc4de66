/*
 * Runs the end of a level. Gameplay code calls NotifyLevelFail or NotifyLevelComplete, which raise
 * static events, and each enabled controller handles them in levelFailed or levelCompleted. The
 * multiplayer won and fail events are routed to levelCompleted and LevelFailed. A fail costs the
 * level 100 points of its score, or opens the watch-video panel once a save point is set. A
 * single-player completion adds the remaining score to the saved total, unlocks the next level,
 * saves stars and starts effects, popups and ads. Static state such as levelscores, savepoint and
 * isLevelCompleted stays set across scene loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour {
	public delegate void LevelFail ();

	public delegate void LevelComplete ();

	/// <summary>
	/// Raised by NotifyLevelFail and handled by levelFailed on each enabled controller.
	/// </summary>
	public static event LevelFail levelFailEvent;
	/// <summary>
	/// Raised by NotifyLevelComplete and handled by levelCompleted.
	/// </summary>
	public static event LevelComplete levelCompleteEvent;
	public LevelFail_BikeMaster levelFailRef;
	public LevelComplte_BikeMaster lvlCompleteScriptRef;
	public Pause_BikeMaster pauseScriptRef;
	public SkipLevel_BM skipLvlRef;
	public oneTimeShare ShareLevelUnlockRef;
	public RateUs_BM RatePopup;
	public Share_BM SharePopup;
	public MultiPlayerFinish multiPlayerFinishRef;
	public watchVideo_bikemaster watchvideoRef;
	/// <summary>
	/// Cached total score, reloaded from the saved value before every addition.
	/// </summary>
	public static int TotalScore = 0;
	static public int StarsCollected = 0;

	public Text[] summaryTxts;
	/// <summary>
	/// Subtracted from the celebration position along x. Only the first three entries are read, all
	/// by showLevelCompAnim.
	/// </summary>
	float[] effectXOffsets = new float[] {
		3,
		1.5f,
		0,
		3,
		1.5f,
		0
	};
	int flips;
	/// <summary>
	/// Fail counter across levels: wraps to 0 on reaching 15 and is cleared by GoHome.
	/// </summary>
	static public int totalFails = 0;
	/// <summary>
	/// Score earned on the last completed level, read before levelscores is restored.
	/// DisplaySummary and CashMultiplier use it.
	/// </summary>
	int LvlScore;
	/// <summary>
	/// Full score for each level index (CurrentLevelNo): 30 entries, rising by 500 from 1000.
	/// </summary>
	public static int[] fixedscores=new int[]{1000,1500,2000,2500,3000,3500,4000,4500,5000,5500,6000,6500,7000,7500,8000,8500,9000,9500,10000,10500,11000,11500,12000,12500,13000,13500,14000,14500,15000,15500};
	/// <summary>
	/// Score still on offer per level: each fail takes 100 off, never below half the fixed value,
	/// and completion restores it. Example for level 0: 1000, then 700 after three fails, then 500
	/// from the fifth fail onward.
	/// </summary>
	public static int[] levelscores=new int[]{1000,1500,2000,2500,3000,3500,4000,4500,5000,5500,6000,6500,7000,7500,8000,8500,9000,9500,10000,10500,11000,11500,12000,12500,13000,13500,14000,14500,15000,15500};
	
	static public int starsCollected=0;
	/// <summary>
	/// Vector3.one means no checkpoint. Any other value makes levelFailed open the watch-video
	/// panel instead of the fail screen.
	/// </summary>
	static public Vector3 savepoint = Vector3.one;

	public static GameController Instance;
	/// <summary>
	/// Zeroed in Start, so levelFailed acts only on its first call after each Start.
	/// </summary>
	static public int CameInfailCount = 0;
	/// <summary>
	/// Set by StopCamera when a level ends either way and cleared in OnEnable. It blocks repeat
	/// completions, the multiplayer fail, the pause popup and NotifyLevelFail.
	/// </summary>
	public static bool isLevelCompleted = false;
	/// <summary>
	/// Resets per-level state, then requests the in-game ad. The ad key is the level number in
	/// single player and the selected world plus 100 in multiplayer, so world 2 gives 102.
	/// </summary>
	void Start ()
	{
		publishPop_BM.sharestring=string.Empty;
		StarsCollected = 0;
		WonedReward="0";
		Instance = this;
		CameInfailCount = 0;
	Debug.Log("Hidebutton------------------------------");
		if (!Menu_BikeMaster.IsMultiPlayer) {
						MyAdsManager.myScript.IngameAd (StaticVariables_m.CurrentLevelNo);
						Debug.Log ("InLevel" + LevelSelection_BikeMaster.SelectedLevel);
		} else {
			MyAdsManager.myScript.IngameAd (SelectWorld_BM.selectedWorld+100);
			Debug.Log ("InLevelM" + LevelSelection_BikeMaster.SelectedLevel);
		}
	}

	void aa ()
	{
		print ("aas");
	}

	void OnApplicationPause ()
	{
		// The pause popup opens only mid-level in single player.
		if (isLevelCompleted == false && Menu_BikeMaster.IsMultiPlayer==false) {
				if (pauseScriptRef)
					pauseScriptRef.Open ();
		}
	}

	/// <summary>
	/// A multiplayer fail goes to LevelFailed, while local fails go to levelFailed.
	/// </summary>
	void OnEnable ()
	{
		levelFailEvent += new LevelFail (levelFailed);
		levelCompleteEvent += new LevelComplete (levelCompleted);
		MPEvents.MultiPlayerWonEvent += new MPEvents.GoHome (levelCompleted);
		MPEvents.MultiPlayerFailEvent += new MPEvents.GoHome (LevelFailed);
		isLevelCompleted = false;
	}

	/// <summary>
	/// Delegate removal matches by target and method, so these new delegate instances still detach
	/// the ones added in OnEnable.
	/// </summary>
	void OnDisable ()
	{
		levelFailEvent -= new LevelFail (levelFailed);
		levelCompleteEvent -= new LevelComplete (levelCompleted);
		MPEvents.MultiPlayerWonEvent -= new MPEvents.GoHome (levelCompleted);
		MPEvents.MultiPlayerFailEvent -= new MPEvents.GoHome (LevelFailed);
	}

	public void levelFailed ()
	{
		Debug.Log (CameInfailCount + " -- level failed " + LevelSelection_BikeMaster.SelectedLevel);
		// A second fail in the same run is ignored.
		if (CameInfailCount != 0) {
			return;
		}
		CameInfailCount++;
		// With a checkpoint the player is offered the video instead. The score penalty below is
		// skipped on this path.
		if(savepoint!=Vector3.one)
		{
			watchvideoRef.gameObject.SetActive (true);
			return;
				}
				
		if (levelFailRef)
						levelFailRef.gameObject.SetActive (true);
		if (SoundManager.obj) {
			SoundManager.obj.StopBgM ();
			SoundManager.obj.PlaySource1Clip (1, .5f);
			SoundManager.obj.PlaySource1Clip (2, 2f);
			SoundManager.obj.stopBikeSound ();
			
				}
		// Penalty of 100, clamped between half and all of the fixed score for this level.
		levelscores [StaticVariables_m.CurrentLevelNo] -= 100;
		levelscores [StaticVariables_m.CurrentLevelNo] = Mathf.Clamp(levelscores[StaticVariables_m.CurrentLevelNo],fixedscores[StaticVariables_m.CurrentLevelNo]/2,fixedscores[StaticVariables_m.CurrentLevelNo]);
				totalFails ++;
		if(totalFails >= 15)
			totalFails = 0;
		
		if (!Menu_BikeMaster.IsMultiPlayer) {
						Debug.Log ("InLevelF" + LevelSelection_BikeMaster.SelectedLevel);
				}
				// The fail ad is requested in both single and multiplayer.
				MyAdsManager.myScript.LevelFailAd (StaticVariables_m.CurrentLevelNo);

	}


	void failRunActions ()
	{
		Debug.Log ("level fail____gamecontroller");
	}

	/// <summary>
	/// Multiplayer fail handler: stops music and bike sound, flags the level as ended, and opens
	/// the finish panel as a loss. Once the level has ended it does nothing.
	/// </summary>
	public void LevelFailed ()
	{
		Debug.Log ("completed " + isLevelCompleted);
		if (isLevelCompleted)
			return;
		if(SoundManager.obj)
		{
			SoundManager.obj.StopBgM ();
			SoundManager.obj.stopBikeSound ();
			SoundManager.obj.PlaySource1Clip (0, 1f);
		}
		if (SoundManager.obj) {			
			SoundManager.obj.PlaySource3Clip (0, 0f," no char sound");
					
				}
		
		StopCamera ();
		this.MultiPlayerFinish (false);
		if (!Menu_BikeMaster.IsMultiPlayer) {
						Debug.Log ("InLevel" + LevelSelection_BikeMaster.SelectedLevel);
				}
		
	}

	/// <summary>
	/// Completion handler for both local and multiplayer wins. StopCamera runs early, so any later
	/// call returns at the guard.
	/// </summary>
	public void levelCompleted ()
	{
		if(isLevelCompleted)
			return;
		
		if (SoundManager.obj) {
			SoundManager.obj.StopBgM ();
			SoundManager.obj.PlaySource1Clip (0, 1f);
		}
		
		if (SoundManager.obj) {			
			SoundManager.obj.PlaySource3Clip (0, 0f," no char sound");
					
				}
		StopCamera ();

		if (!Menu_BikeMaster.IsMultiPlayer) {
						Debug.Log ("InLevel" + LevelSelection_BikeMaster.SelectedLevel);
				}
		// Multiplayer only opens the finish panel, sending the win status first unless the
		// opponent is AI. Score, unlocks and stars are skipped.
		if (Menu_BikeMaster.IsMultiPlayer) {
				
			if (Menu_BikeMaster.Is_Ai==false)
			{
				DemoGUI.Instance.GameInstance.SendPlayerStatus (true);
			}
				this.MultiPlayerFinish (true);
				return;
		}


		
		Debug.Log ("lvcompleted......");

		// The earned score is captured before the level is reset to full. Example: level 0 after
		// two fails gives LvlScore 800 and resets to 1000.
		LvlScore = levelscores [StaticVariables_m.CurrentLevelNo];	
			levelscores [StaticVariables_m.CurrentLevelNo] = fixedscores [StaticVariables_m.CurrentLevelNo];	
		// Reloading the saved total makes the addition build on the persisted value.
		TotalScore = PlayerPrefManager.getIntVal (PlayerPrefManager.totalScore, 0);
		TotalScore += LvlScore;
		PlayerPrefManager.setIntVal (PlayerPrefManager.totalScore, TotalScore);
		// The completion popup opens 1.5 s later through Invoke.
		lvlCompleteScriptRef.Invoke ("Open", 1.5f);
		PlayerPrefs.GetString (PlayerPrefManager.AllbikesDone, "false");
		
				// Levels 4 and 12 open the share-to-unlock popup after 2 s unless the AllbikesDone
				// flag is "true".
				if(LevelSelection_BikeMaster.SelectedLevel==4||LevelSelection_BikeMaster.SelectedLevel==12){
					if(PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone)!="true")
					ShareLevelUnlockRef.Invoke("Open",2);
				}

		UnlockNextLevel ();
	
		
		StartCoroutine (showLevelCompAnim ());
		Debug.Log ("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal (PlayerPrefManager.levelsUnlocked, 1));
		
		// Also credits LvlScore as coins.
		DisplaySummary ();
		
		
		print ("giving level for stars " + LevelSelection_BikeMaster.SelectedLevel);
		print ("" + PlayerPrefs.GetInt ("LevelStars" + LevelSelection_BikeMaster.SelectedLevel, 0) + " : " + StarsCollected);
		// The stored star count for this level is overwritten only by an equal or higher count.
		if (PlayerPrefs.GetInt ("LevelStars" + StaticVariables_m.CurrentLevelNo, 0) <= StarsCollected)
			PlayerPrefs.SetInt ("LevelStars" + StaticVariables_m.CurrentLevelNo, StarsCollected);
		
		print ("Oncomplete : " + PlayerPrefs.GetInt ("LevelStars" + LevelSelection_BikeMaster.SelectedLevel));
		if(SoundManager.obj)
		{
		
		
			SoundManager.obj.stopBikeSound ();
		}
		UnityEngine.Debug.Log ("showbutton------------------------------");
		
		if (AchievementHandler.staticScript) {
			AchievementHandler.staticScript.CompleteAllBonus ();
			AchievementHandler.staticScript.CompleteBonus ();
			AchievementHandler.staticScript.CompleteGame ();
			AchievementHandler.staticScript.CompleteSecondLevel ();
			AchievementHandler.staticScript.CompleteTenLevels ();
		}
		
		
		// Refreshes the coin display after DisplaySummary added coins.
		CoinsStatus.mee.updateCoins ();
		
		MyAdsManager.myScript.LevelCompAd (StaticVariables_m.CurrentLevelNo);
		MyAdsManager.myScript.CheckRate (StaticVariables_m.CurrentLevelNo, 1.5f);
		MyAdsManager.myScript.CheckShare (StaticVariables_m.CurrentLevelNo, 1.5f);
		// Pushes the updated saved total to the leaderboard.
		MyAdsManager.myScript.Push_LB (TotalScore);
	}
	/// <summary>
	/// Reward text: "0" by default and after Start, "1000" once a daily-challenge level is
	/// completed.
	/// </summary>
	public static string WonedReward="0";
	public void UnlockNextLevel ()
	{
		// For worlds 1 and 2 the count comes from the world's own key, and the write below uses
		// that key (world 1's for any other world).
		int unlockedCount = PlayerPrefManager.getIntVal (PlayerPrefManager.levelsUnlocked, 1);

		if (SelectWorld_BM.selectedWorld == 1) {
						unlockedCount = PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wa_Unlocked, 1);

						print (" world 1 Levels Unlock   ;;;;;;;;;" + unlockedCount);
						// The level total for the chosen world is applied to
						// CreateLevelButtons_BM.
						CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW1;
				} else if (SelectWorld_BM.selectedWorld == 2) {
						unlockedCount = PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wb_Unlocked, 1);

						print (" world 2 Levels Unlock   ;;;;;;;;;" + unlockedCount);
						CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW2;
				}

		// Only finishing the newest unlocked level raises the count, and only while it is below
		// 30. Example: with 5 unlocked, level index 4 raises it to 6, while replaying index 2
		// changes nothing.
		if (unlockedCount == StaticVariables_m.CurrentLevelNo + 1&&unlockedCount<30) {
			print ("My level value +  ::::::" + StaticVariables_m.CurrentLevelNo);
			unlockedCount = unlockedCount + 1;
			PlayerPrefManager.setIntVal(SelectWorld_BM.selectedWorld == 2 ? PlayerPrefManager.levels_Wb_Unlocked : PlayerPrefManager.levels_Wa_Unlocked, unlockedCount);
			PlayerPrefs.SetInt( StaticVariables_m.LastPlayedLevel,StaticVariables_m.CurrentLevelNo);
		}
		
		if (DailyChallangePage_BM.isDailyChalLevelPlaying) {
			WonedReward="1000";
		}
	}

	void RunActionsLC ()
	{
		Debug.Log ("level fail____gamecontroller");
	}

	/// <summary>
	/// Shows the earned score, the level's restored score and the saved total, then adds the earned
	/// score as coins. CashMultiplier calls this again, which credits the coins a second time.
	/// </summary>
	void DisplaySummary ()
	{
		// summaryTxts needs at least three entries.
		summaryTxts [0].text = "" + LvlScore;

		summaryTxts [1].text = "" + levelscores [StaticVariables_m.CurrentLevelNo];
		summaryTxts [2].text = "" + PlayerPrefManager.getIntVal (PlayerPrefManager.totalScore, 0);
		StoreManager.AddCoins (LvlScore, false);
	}

	/// <summary>
	/// Only sets isLevelCompleted. Both finish paths call it to block repeat handling.
	/// </summary>
	void StopCamera ()
	{
		Debug.Log ("Camera Stop");
		isLevelCompleted = true;
	}

	static Vector3 lcEffectsPos = Vector3.zero;

	/// <summary>
	/// Entry point for reporting a fail. It raises levelFailEvent only while the level has not
	/// ended.
	/// </summary>
	public static void NotifyLevelFail ()
	{
		Debug.Log ("Notifying level fail..");
		if (isLevelCompleted == false)
			levelFailEvent ();
	}

	/// <summary>
	/// Stores a celebration point 6 units below the given position, then raises the event. Example:
	/// (10, 5, 0) gives (10, -1, 0).
	/// </summary>
	public static void NotifyLevelComplete (Vector3 position)
	{
		lcEffectsPos = position + new Vector3 (0, -6, 0);
		Debug.Log ("pos to celebrate");
		levelCompleteEvent ();
	}

	/// <summary>
	/// Turns on particle system 1 and spawns a copy of system 0 offset by (-3, +3). Example: a
	/// celebration point of (10, -1, 0) places it at (7, 2, 0).
	/// </summary>
	IEnumerator showLevelCompAnim ()
	{
		GameEffectsControler.instance.particleSystems [1].SetActive (true);//tube effects enabling

		GameObject eff = Instantiate (GameEffectsControler.instance.particleSystems [0]);
		eff.transform.position = lcEffectsPos - new Vector3 (effectXOffsets [0], -3, 0);
		// Three end effects appear half a second apart, each shifted by effectXOffsets 3, 1.5 and 0 along x.
		for (int i = 0; i < 3; i++) {
			eff = Instantiate (GameEffectsControler.instance.EndParticleEffects [i]);
			eff.transform.position = lcEffectsPos - new Vector3 (effectXOffsets [i], 0, 0);
			yield return new WaitForSeconds (0.5f);
		}
	}

	public void moreGames ()
	{
		BtnAct_AdsRelated.myScript.Call_MoreGames ();
	}

	/// <summary>
	/// Loads the menu scene and clears the fail counter.
	/// </summary>
	public void GoHome ()
	{
		loading.LoadTheLevel ("MENU_BIKEMASTER");
		totalFails = 0;
	}

	public void MultiPlayerFinish (bool isWin)
	{
		multiPlayerFinishRef.Open (isWin);
	}

	/// <summary>
	/// Requests a rewarded video of type DoubleReward when true, Coins otherwise.
	/// </summary>
	public void WatchVideoAdd (bool _isMultiplier)
	{
		if (_isMultiplier) {
			BtnAct_AdsRelated.myScript.Call_RewardVideo (RewardType.DoubleReward);
		} else {
			BtnAct_AdsRelated.myScript.Call_RewardVideo (RewardType.Coins);
		}
	}

	/// <summary>
	/// Adds 1000 coins, passing true as the second argument, then refreshes the coin display.
	/// </summary>
	public void WatchVideoGetCoin ()
	{
		StoreManager.AddCoins (1000, true);
		CoinsStatus.mee.updateCoins ();
	}

	/// <summary>
	/// After the double reward the score earned (LvlScore, read at completion) is added again;
	/// levelscores at this point already holds the full value.
	/// </summary>
	public void CashMultiplier ()
	{
		lvlCompleteScriptRef.DoubleRewardBtn ();
		levelscores [StaticVariables_m.CurrentLevelNo] = fixedscores [StaticVariables_m.CurrentLevelNo];	
		TotalScore = PlayerPrefManager.getIntVal (PlayerPrefManager.totalScore, 0);
		// Example: a saved total of 5000 that already includes an earned 800 becomes 5800.
		TotalScore += LvlScore;
		MyAdsManager.myScript.Push_LB(TotalScore);
		PlayerPrefManager.setIntVal (PlayerPrefManager.totalScore, TotalScore);
		DisplaySummary ();
		
	}
}
