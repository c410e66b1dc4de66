/*
 * Controls the level-select page: it shows and hides the page's objects, plays entry animations
 * each time the page is enabled, unlocks levels and moves on to the upgrade page with the chosen
 * level loaded. The chosen level is the static SelectedLevel, set by the focused level button. It
 * is one-based and indexes the button and level arrays after one is subtracted.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection_BikeMaster : MonoBehaviour {

    public Menu_BikeMaster menuScriptRef;
    public UpgradePage_BikeMaster upgradeScriptRef;
    public LevelButtonsCreator_BM levelButtonsCreatorRef;
    public SelectWorld_BM worldSelectionRef;
    public RateUs_BM rateScriptRef;

    public GameObject[] objs;

    public GameObject[] objectsType1, objectsType2, objectsType3;

    public Image title;

    public Sprite[] titleImgs;

    int levelsUnlocked = 1;
    float moveValue = 100;
    public static int SelectedLevel = 0;

    public static LevelSelection_BikeMaster mee;
    void Start () {
        mee = this;
    }
	
    public void showrating()
    {
        Debug.Log("showrate");
        rateScriptRef.Open();
		rateScriptRef.AssignText("Rate to support");
    }
	public void Open () {
        foreach (GameObject obj in objs)
        {
            obj.SetActive(true);
        }
    }

    /// <summary>
    /// Every enable slides the first group in from above and the second from below by moveValue,
    /// fades the third in from transparent and clears the daily-challenge flag. The title comes
    /// from the one-based selected world, so world 2 uses titleImgs[1].
    /// </summary>
    void OnEnable()
    {
        foreach (GameObject obj in objectsType1)
        {
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + moveValue, "time", 1));
        }
        foreach (GameObject  obj in objectsType2)
        {
            iTween.MoveFrom(obj, iTween.Hash("y",  obj.transform.position.y - moveValue, "time", 1));
        }

        foreach (GameObject obj in objectsType3)
        {
            iTween.FadeFrom(obj, iTween.Hash("a", 0, "time", 0.5f));
        }
        DailyChallangePage_BM.isDailyChalLevelPlaying = false;

        title.overrideSprite = titleImgs[SelectWorld_BM.selectedWorld-1];
    }

    public void Close()
    {
        // Destroys any level copy made by OpenUpgrade before hiding the page's objects.
        Destroy(Menu_BikeMaster.instance.MyLevel_prefab);
        foreach (GameObject obj in objs)
        {

            obj.SetActive(false);
        }
    }
    public void OpenWorldSelection()
    {
        Close();
        worldSelectionRef.Open();
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0);
    }

    public void StoreLevlsunlock()
    {
        Debug.Log("unlock levels..");
    }

    /// <summary>
    /// Sets both worlds' unlocked-level counts to 15, hides the third object of the first animation
    /// group and rebuilds the tiles so the change shows.
    /// </summary>
    public void unlockalllevels() {
        
		PlayerPrefManager.setIntVal (PlayerPrefManager.levels_Wa_Unlocked, 15);
		PlayerPrefManager.setIntVal (PlayerPrefManager.levels_Wb_Unlocked, 15);
        objectsType1[2].gameObject.SetActive(false);
        LevelButtonsCreator_BM.mee.RefreshTiles();
    }

    /// <summary>
    /// Goes on only when the selected level is unlocked: the page closes, the upgrade page opens
    /// and a copy of that level's prefab is made under the level loader's object. SelectedLevel
    /// must be at least 1 here.
    /// </summary>
    public void OpenUpgrade()
    {
        Debug.Log("SelectedLevel "+SelectedLevel+" stats "+ levelButtonsCreatorRef.lvlButtons[SelectedLevel-1].isLock);
        if (levelButtonsCreatorRef.lvlButtons[SelectedLevel-1].isLock == 0)
        {
            Close();
            upgradeScriptRef.Open();
            Debug.Log("ISLOVCK === 0000");

            // Kept on Menu_BikeMaster so a later Close destroys this copy.
            Menu_BikeMaster.instance.MyLevel_prefab = Instantiate(LevelLoader.myScript.LevelObj.GetComponent<Levls_obj>().Levelsdata[SelectedLevel - 1]);
            
            Menu_BikeMaster.instance.MyLevel_prefab.SetActive(true);
            Menu_BikeMaster.instance.MyLevel_prefab.transform.parent = LevelLoader.myScript.LevelObj.transform;
        }

    }

}
