/*
 * Offers a paid level skip from the fail screen. Enabling it restores normal time, animates the
 * parts and shows the coin balance. SkipLevel spends 10000 coins to close the panel, unlock the
 * next level and advance; when coins fall short, it opens the store instead.
 */
using UnityEngine;

public class SkipLevel_BM : MonoBehaviour {

    public GameObject[] objectsType1;
    public GameObject[] objectsType2;


    public LevelComplte_BikeMaster levelCompRef;
    public Levelfail _levelFailRef;
    public LevelFail_BikeMaster levelFail_BMRef;
    public GameController gameControllerRef;
    public StorePage_BM storeRef;
    public UnityEngine.UI.Text coinsHave;
    
    int coinsToSpend = 10000;
    float slideOffset = 100;

    void OnEnable()
    {
        Time.timeScale = 1;


        for (int i = 0; i < objectsType1.Length; i++)
        {
            // Type1 parts slide in from 100 units to the left over half a second.
            iTween.MoveFrom(objectsType1[i], iTween.Hash("x", objectsType1[i].transform.position.x - slideOffset, "time", 0.5f, "delay", 0));
        }

        float delayOne = 0.5f;
        for (int i = 0; i < objectsType2.Length; i++)
        {
            iTween.ScaleFrom(objectsType2[i], iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delayOne));
            delayOne += 0.2f;
        }
        coinsHave.text = "" + StoreManager.GetCoins();
        Debug.Log("coinsHave" + StoreManager.GetCoins());


    }

    /// <summary>
    /// Closing always brings back the LevelFail_BikeMaster screen, both on cancel and after a
    /// successful skip.
    /// </summary>
    public void Close()
    {
        gameObject.SetActive(false);
        levelFail_BMRef.gameObject.SetActive(true);
        Time.timeScale = 1;
    }

    public void Open()
    {
        gameObject.SetActive(true);
        Debug.Log("open the store...");
    }

    public void SkipLevel()
    {
        Debug.Log("Befor skip" + StoreManager.GetCoins());
        // With exactly 10000 coins the skip goes through and leaves zero. With 9999 coins the
        // store opens and nothing is deducted.
        if (StoreManager.GetCoins() >= coinsToSpend)
        {
            StoreManager.DeductCoins(coinsToSpend);
            SkipSuccess();
        }
        else
        {
            storeRef.gameObject.SetActive(true);
        }


    }
    void SkipSuccess()
    {
        Close();
        gameControllerRef.UnlockNextLevel();
        levelCompRef.NextLevel();
        Debug.Log("After skip success " + StoreManager.GetCoins());

    }


    public void GoHome()
    {
        loading.LoadTheLevel("MENU_BIKEMASTER");
    }
}
