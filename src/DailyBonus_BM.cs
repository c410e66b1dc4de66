/*
 * Shows the daily bonus panel. On start it greys every day entry, ticks the days before RCCoins'
 * current day and turns the current day white. On enable it plays the entry tweens and sets
 * dailyBonusOpened. ClaimBonus adds the daily coins, ticks a day and closes the panel half a
 * second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonus_BM : MonoBehaviour {

    public Menu_BikeMaster menuScriptRef;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    float moveValue = 1000f;

    public Scrollbar _scrollBar;

    public dailyBonusObj_BM[] objects;
    public static bool dailyBonusOpened = false;


    public Text rewardTxt;
    public int TodayReward = 0;
	void Start () {

        _scrollBar.value = 0f;

   

       
        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].thisImg.color = Color.grey;
        }

        // With current day 2, entries 0 and 1 get ticks and entry 2 turns white; the day is used
        // as an index, so it must be below objects.Length.
        for (int i = 0; i < RCCoins.GetCurrentDay(); i++)
        {
            objects[i].tick.gameObject.SetActive(true);
        }
        
        objects[RCCoins.GetCurrentDay()].thisImg.color = Color.white;
        


    }

  

    void OnEnable()
    {
        foreach (GameObject obj in objectsType1)
        {
            iTween.Stop(obj);
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + moveValue, "time", 1.5f, "delay", 0f));
        }

        float delay = 0.5f;

        foreach (GameObject obj in objectsType2)
        {
            iTween.Stop(obj);
            iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delay));
            delay += 0.2f;
        }

        foreach (GameObject obj in objectsType3)
        {
            iTween.Stop(obj);
            iTween.FadeFrom(obj, iTween.Hash("a", 0, "time", 1f));
        }

        dailyBonusOpened = true;
    }
    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }

    public void ClaimBonus()
    {
        StoreManager.AddCoins(RCCoins.AddDailyCoins(), true);
        // The day is read after AddDailyCoins runs, so the ticked entry is the one before whatever
        // day that call leaves current.
        objects[RCCoins.GetCurrentDay() - 1].tick.gameObject.SetActive(true);
        Invoke("Close", 0.5f);
    }
}
