/*
 * Runs the main menu's pages and popups. It holds a reference to each page script. On start it
 * clears static gameplay and level-editor flags and may open the daily bonus. It turns the Escape
 * key into a step back. CheckAllPops closes the first open popup it finds, checking them in a
 * fixed order, and reports whether it closed one. CheckBack moves from a page to its parent page
 * only when CheckAllPops closed nothing. Instance is set each time the component is enabled, so
 * other scripts reach it through that field.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

public class AllMenuController_BikeMaster : MonoBehaviour {
	
	public static int startwithPage;
	public GameObject[] pagePops;
	public StorePage_BM storepageScriptRef;
	public LevelSelection_BikeMaster lvlScriptRef;
	public Menu_BikeMaster menuScriptRef;
	public RateUs_BM rateScriptRef;
	public Share_BM shareRef;
	public Settings_BikeMaster settingsScriptRef;
	public DailyChallangePage_BM dailyChallangeRef;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public SelectWorld_BM selectWorldRef;
	public DailyBonus_BM dailyBonusRef;
	public DiscountPop_BM discountRef;
	public UserLevels_BM userLevelsRef;
	public CreatedLevels_BM createdLvlsRef;
	public CreateNewLevel_BM createNewLvlRef;
	public DownloadLevels_BM downloadLevelRef;

    public SelectMultiPlayerWorld multiplayerWorldSelectRef;
	public ConnectingPlayers connectingPlayersRef;


	public logInPage_BM loginScriptRef;
	public Profile_BM profileScriptRef;

	public Button multiplayerButton;
	public GameObject comingSoonTxt;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;

	public static string Gamestate_str = "menupage";
	/// <summary>
	/// Start replaces this value with the stored "openingtime" preference before using it.
	/// </summary>
	public static int OpenCount =1;
	/// <summary>
	/// Static, so it keeps counting across menu scene loads within one run and goes up by one on
	/// each Start.
	/// </summary>
	public static int OpenMyCount =1;
	public static AllMenuController_BikeMaster Instance;
	void OnEnable()
	{
		// The most recently enabled controller is the one other scripts reach.
		Instance = this;
	}
	// Use this for initialization
	void Start () {
		// Static flags from test play, the level editor and level completion are cleared so
		// nothing carries over into the menu.
		MainView.nowinTestMode = false;
		prevCreated.lvledit = false;
		BodyTriggerCs.EditorlevelComplete = false;
		BodyTriggerCs.Islevelcompleted = false;
		Editortarget.isreset = true;
		triggercheck.savepos = Vector3.zero;
		Debug.Log ("slected level" + LevelSelection_BikeMaster.SelectedLevel);
		// The daily bonus is only considered on even counts. For example, a stored 4 passes the
		// check and a stored 3 skips it.
		OpenCount = PlayerPrefs.GetInt ("openingtime", 0);
		print (OpenCount + "-------- oc");
		if (OpenCount % 2 == 0) {
			// The bonus opens only if CheckDailyCoins returns a positive value and the static
			// dailyBonusOpened flag is not yet set.
			if (RCCoins.CheckDailyCoins () > 0) {
				if (!DailyBonus_BM.dailyBonusOpened) {
					dailyBonusRef.Open();
				}
			}
		}
		GameController.savepoint = Vector3.one;

		print ("show..." + OpenMyCount);
		if (OpenMyCount == 1) {
			print ("show...");
		}
		OpenCount++;
		OpenMyCount++;
	}
	
	void runActions()
	{
		Debug.Log ("level fail____allmenu");
		
	}
	public GameObject[] titleObjs;
	float delayy = 2f;
	float moveValue = 100f;
	/// <summary>
	/// Waits 0.1 s and shows the first title object. It then tweens that object in from an offset
	/// of (-250, -150) over 0.8 s, after a 1 s delay. After a further 3 s it schedules runActions
	/// to run 8 s later.
	/// </summary>
	IEnumerator cameraStartUp()
	{
		yield return new WaitForSeconds(0.1f);
		titleObjs[0].SetActive (true);
        iTween.MoveFrom (titleObjs [0], iTween.Hash ("x", -250, "y", -150, "time", 0.8f, "delay", 1f, "easeType", iTween.EaseType.easeInOutElastic));
		yield return new WaitForSeconds(3f);
		Invoke("runActions",8f);
	}

	void Open(float _delay=1f)
	{
	}
	void Update()
	{
		// The phone's Back key. The _BM pages open over the menu page, and the day's bonus over any
		// page; on another _m page (UI_mananger_m's state) Back does what its own back button does.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (StaticVariables_m.mMenustate == eMenuState.MenuPage || dailyBonusRef.gameObject.activeSelf)
			{
				CheckBack();
			}
			else
			{
				UI_mananger_m.Instance.ButtonClick("back");
				UI_mananger_m.Instance.ButtonClick("backpage");
			}
		}
	}

	/// <summary>
	/// A Back press that closes a popup goes no further. Otherwise the first active page in this
	/// chain sends the player to its parent page. If no listed page is active, nothing happens.
	/// </summary>
	public void CheckBack()
	{
        Debug.Log(" -- CheckBack ");
        if (CheckAllPops())
			return;
        Debug.Log(" --  " + CheckAllPops());
		// The order decides the winner when several pages are active at once. The earlier test
		// takes effect and the rest are skipped.
		if (lvlScriptRef.gameObject.activeSelf) {
			lvlScriptRef.OpenWorldSelection ();
		} else if (settingsScriptRef.gameObject.activeSelf) {
			settingsScriptRef.OpenMenu ();
		} else if (upgradeScriptRef.gameObject.activeSelf) {
			upgradeScriptRef.OpenLvlSelection ();
		} else if (dailyChallangeRef.gameObject.activeSelf) {
			dailyChallangeRef.OpenMenu ();
		} else if (userLevelsRef.userLevelsPop.activeSelf) {
			userLevelsRef.OpenWorldSelection ();
		} else if (createdLvlsRef.gameObject.activeSelf) {
			createdLvlsRef.Back ();
		} else if (createNewLvlRef.gameObject.activeSelf) {
			createNewLvlRef.Back ();
		} else if (downloadLevelRef.gameObject.activeSelf) {
			downloadLevelRef.Back ();
		} else if (multiplayerWorldSelectRef.gameObject.activeSelf) {
			multiplayerWorldSelectRef.OpenWoldSelection ();
		}
	}
	
	
	/// <summary>
	/// Popups are tested in priority order and only the first active one is handled. The store is
	/// hidden directly with SetActive, while the others close through their own Close method. World
	/// selection counts as a popup here and returns to the menu.
	/// </summary>
	public bool CheckAllPops()
	{
		if (storepageScriptRef.gameObject.activeSelf) {
			storepageScriptRef.gameObject.SetActive (false);
			return true;
		} else if (rateScriptRef.gameObject.activeSelf) {
			rateScriptRef.Close ();
			return true;
		} else if (shareRef.gameObject.activeSelf) {
			shareRef.Close ();
			return true;
		} else if (dailyBonusRef.gameObject.activeSelf) {
			dailyBonusRef.Close ();
			return true;
		} else if (discountRef.gameObject.activeSelf) {
			discountRef.Close ();
			return true;
		} 
		else if (loginScriptRef.gameObject.activeSelf) 
		{
			loginScriptRef.Close();
			return true;
		} 
		else if (profileScriptRef.gameObject.activeSelf) 
		{
			profileScriptRef.Close();
			return true;
		} 
		else if (selectWorldRef.gameObject.activeSelf) {
			selectWorldRef.OpenMenu ();
			return true;
		} else if (LevelParser.mee && LevelParser.mee.loadingscreen.activeSelf) {
			return true;
		}
		return false;
	}
	
	
}
