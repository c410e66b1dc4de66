using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a popup after a level is published. It animates in, counts publishes in player prefs, and
/// offers replay, menu navigation, a code display and sharing.
/// </summary>
public class publishPop_BM : MonoBehaviour
{
    private string[] BadgeNames = { "Good Job!", "Exciting Drive!", "You did it!" };

    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    float val = 200;
	public static  string sharestring=string.Empty;
    public Text publishTxt;
    // Use this for initialization
    void OnEnable()
    {
        float del = 0.5f;
        foreach (GameObject x in objectsType1)
        {

            // Every object drops in from 200 units above, all with the same half-second delay.
            iTween.MoveFrom(x, iTween.Hash("y", x.transform.position.y + val, "time", 0.5f, "delay", 0.5f));
        }
        foreach (GameObject x in objectsType2)
        {
            iTween.ScaleFrom(x, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", del));
            del += 0.2f;
        }
        // The third group restarts its stagger at 0.2 and steps by 0.1, so its delays overlap with
        // the second group's 0.5, 0.7 and so on.
        del = 0.2f;
        foreach (GameObject x in objectsType3)
        {
            iTween.ScaleFrom(x, iTween.Hash("Scale", Vector3.zero, "time", 0.3f, "delay", del, "easeType", iTween.EaseType.easeInOutBack));
            del += 0.1f;
        }
        GameController.savepoint = Vector3.one;
    }
    public void Close()
    {
        this.gameObject.SetActive(false);
        Time.timeScale = 1f;

    }

    public void Open()
    {
        this.gameObject.SetActive(true);
        int levs = PlayerPrefs.GetInt("publishedlevels", 0);
        // Adds one to the publishedlevels count each time the popup is opened.
        PlayerPrefs.SetInt("publishedlevels", PlayerPrefs.GetInt("publishedlevels") + 1);
    }
    public void Replay()
    {
        Close();
        // Reloads the current file with every '#' removed, passing true as EditLevel in
        // prevCreated does.
        LevelParser.mee.getLevelDataAt(LevelParser._FileName.Replace("#", ""), true);

    }
    public void GoHome()
    {
        // Page 2 is chosen here; GoHomeMain leaves startwithPage unchanged.
        AllMenuController_BikeMaster.startwithPage = 2;
        loading.LoadTheLevel("MENU_BIKEMASTER");
    }
    public void GoHomeMain()
    {      
        loading.LoadTheLevel("MENU_BIKEMASTER");
    }
    public void NextLevel()
    {
        AllMenuController_BikeMaster.startwithPage = 1;
        GameController.starsCollected = 0;
        // GoHomeMain keeps the 1 set above (GoHome would set 2).
        GoHomeMain();
    }
    public void ShowPublishedCode(string str)
    {
        publishTxt.text = str;
    }
    public void Shareit()
    {
    }
    public void ShareFB()
    {
        string str = LevelParser._FileName;
        // '#' is stripped only from names longer than seven characters, so "#ABCD123" becomes
        // "ABCD123" while "#AB12" stays as it is. The name goes into sharestring, while the share
        // call itself gets an empty string.
        if (str.Length > 7)
        {
            str = str.Replace("#", "");
        }
        sharestring = str;
		if (AdsManagerOld.mee != null) {
			AdsManagerOld.mee.ShareFBMatch3 (2, string.Empty);
		}
    }
    public void InviteFriends()
    {
        AdsManagerOld.mee.InviteForLevelEditor(2);
    }
}
