/*
 * Animates a popup in when it is enabled and, from its share action, unlocks bike entries, starts
 * a share and hides itself.
 */
using UnityEngine;

public class oneTimeShare : MonoBehaviour
{
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    float val = 100;
    // Use this for initialization
    void Start()
    {

    }
    void OnEnable()
    {
		Time.timeScale =  1f;
        foreach (GameObject x in objectsType1)
        {
            // Each object slides in from 100 units to its left, all at the same time.
            iTween.MoveFrom(x, iTween.Hash("x", x.transform.position.x - val, "time", 0.5f, "delay", 0f));

        }
        float del = 0.5f;
        foreach (GameObject x in objectsType2)
        {
            // Scale-in is staggered, with delays of 0.5, 0.7, 0.9 seconds and so on.
            iTween.ScaleFrom(x, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", del));
            del += 0.2f;
        }


    }
    public void Close()
    {
        this.gameObject.SetActive(false);
        Time.timeScale = 1f;

    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }
    public void ShareAndUnlock()
    {
        // i runs from 1 to 9, so the lock flags at indexes 0 through 8 become 0, and the whole
        // array is saved after each change.
        for (int i = 1; i < 10; i++)
        {
            UpgradeController_BM.itemsLocksStatus[i - 1] = 0;
            PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, UpgradeController_BM.itemsLocksStatus);
        }
        if (AdsManagerOld.mee)
        {
            AdsManagerOld.ShareNumm = 5;
            AdsManagerOld.mee.ShareFBMatch3(5, "");
        }
        Close();
    }
}
