/*
 * Runs the daily challenge menu page. Each time the page is enabled it replays its entry
 * animations, calls the timer component's validateDailyChallange and selects world 1. Open picks a
 * random level, closes the main menu and shows the page. Shortly afterwards, it shows either the
 * available or the unavailable popup, based on the shared static DailyChallangeActive flag.
 * OpenUpgrade refreshes the saved deadline, marks the run as a daily challenge and goes on to the
 * level.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyChallangePage_BM : MonoBehaviour
{
	public Menu_BikeMaster				menuScriptRef;
	public UpgradePage_BikeMaster       upgradeScriptRef;
	public LevelButtonsCreator_BM		lvlBtnCreatorScriptRef;
	public DailyChallengeTimer			dailyTimerScriptRef;
    public Daily_New                    dailyTimerRef;

    public GameObject[]					objectsType1;
	public GameObject[]					objectsType2;
	public GameObject[]					objectsType3;

	public GameObject					YesPop;
	public GameObject					NoPop;

    public Image    lvlImage;
	public static bool isDailyChalLevelPlaying = false;
    private int dailyChalLevel;
	/// <summary>
	/// Distance in world units that the objectsType1 items slide in from above.
	/// </summary>
	private float moveValue = 1000;
	void OnEnable()
	{
        Menu_BikeMaster.IsMultiPlayer = false;
		foreach (GameObject obj in objectsType1) 
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y",obj.transform.position.y + moveValue, "time", 1.5f, "delay", 0f));
		}
		
		float delay = 0.5f;
		foreach (GameObject obj in objectsType2) 
		{
			iTween.Stop(obj);
			iTween.ScaleFrom(obj,iTween.Hash("Scale",Vector3.zero,"time",1.0f,"delay",delay));
		}
        foreach (GameObject obj in objectsType3)
        {
            iTween.Stop(obj);
            iTween.FadeFrom(obj, iTween.Hash("a", 0,"time", 1.0f));
        }



		dailyTimerScriptRef.validateDailyChallange ();

        SelectWorld_BM.selectedWorld = 1;
    }
    public void Close()
	{
        gameObject.SetActive(false);
	}

	public void Open()
	{
        // Unity's integer Random.Range leaves out its maximum, so with 30 levels in world 1 this
        // picks a level from 5 to 28.
        dailyChalLevel = UnityEngine.Random.Range(5, CreateLevelButtons_BM.totalLevelsInGameW1-1);
		LevelSelection_BikeMaster.SelectedLevel  = dailyChalLevel;
        Debug.Log(" DC SelectedLevel "+LevelSelection_BikeMaster.SelectedLevel);

        menuScriptRef.Close();
        
        // The popup choice runs 0.2 seconds later, so it reads DailyChallangeActive as it stands
        // at that moment, not as it is now.
        Invoke("CheckPosibility",0.2f);
		gameObject.SetActive (true);
	}
	private void CheckPosibility()
	{
		YesPop.SetActive (DailyChallengeTimer.DailyChallangeActive);
		NoPop.SetActive (!DailyChallengeTimer.DailyChallangeActive);
	}

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0);
    }

    public void OpenUpgrade()
    {
        // Recomputes DailyChallangeActive before leaving, and saves a new deadline one day ahead
        // if the old one has passed.
        dailyTimerRef.ValidateDailyTime();
        isDailyChalLevelPlaying = true;
        upgradeScriptRef.GotoLvlFromWC();
    }

}
